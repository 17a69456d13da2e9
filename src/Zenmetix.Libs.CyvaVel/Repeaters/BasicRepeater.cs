/*
 * Calls a method up to a set number of times until it returns true, sleeping a fixed number of
 * seconds after each false result.
 */
using System.Threading;

namespace Zenmetix.Libs.CyvaVel.Repeaters
{
    public class BasicRepeater
    {
        public delegate bool RepeatingMethod();

        private readonly int sleepTimeScnds;
        private readonly int retries;

        public static bool DoRepeat(int sleepTimeScnds, int retries, RepeatingMethod method)
        {
            return new BasicRepeater(sleepTimeScnds, retries).DoRepeat(method);
        }

        public BasicRepeater(int sleepTimeScnds, int retries)
        {
            this.sleepTimeScnds = sleepTimeScnds;
            this.retries = retries;
        }

        public bool DoRepeat(RepeatingMethod method)
        {
            // With zero or fewer retries the method is never called and the result is false.
            for (var i = 0; i < retries; i++)
            {
                if (method.Invoke())
                {
                    return true;
                }

                // The sleep also follows the last failure, so 3 tries at 2 seconds spend 6 seconds
                // asleep.
                Thread.Sleep(sleepTimeScnds * 1000);
            }

            return false;
        }
    }
}
