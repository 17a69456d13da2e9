/*
 * Makes every section deriving from it report an operation timeout of 5000.
 */
using RalmeDex.Programming;

namespace T9560Programmer.Bll.DeviceConfiguration
{
    public class T9560ConfigurationBase : ConfigurationBase
    {
        public override int GetOperationTimeout()
        {
            return 5000;
        }
    }
}
