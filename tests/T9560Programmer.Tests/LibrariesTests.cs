/*
 * Pins the behaviour of the helper libraries: a value parser, a logger wrapper over NLog, and the
 * CyvaVel utilities for caching, week dates, weekday names, hashing, dictionaries and retries.
 * Each test calls a library directly with small inputs and checks exact outputs, so a change in a
 * library's results shows up here.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using JalsaLin;
using NLog;
using NLog.Config;
using NLog.Targets;
using Zenmetix.Libs.CyvaVel.Cache;
using Zenmetix.Libs.CyvaVel.DateTimeUtils;
using Zenmetix.Libs.CyvaVel.Dictionaries;
using Zenmetix.Libs.CyvaVel.Encoding;
using Zenmetix.Libs.CyvaVel.FileUtils;
using Zenmetix.Libs.CyvaVel.Repeaters;
using Zenmetix.Libs.ObtaLia;
using Xunit;

namespace T9560Programmer.Tests
{
    public class ParserTests
    {
        [Fact]
        public void ParsesIntsAndStrings()
        {
            // The target type may be nullable, and "42" still parses to the int 42.
            var number = new Parser("42", typeof(int?), CultureInfo.InvariantCulture);
            number.Parse();
            Assert.True(number.ParseSucceeded);
            Assert.Equal(42, number.ParseResult);

            var text = new Parser("abc", typeof(string));
            text.Parse();
            Assert.True(text.ParseSucceeded);
            Assert.Equal("abc", text.ParseResult);

            // Trailing letters make the whole text fail, and a failed parse leaves ParseResult
            // null rather than a default 0.
            var notNumber = new Parser("4x", typeof(int));
            notNumber.Parse();
            Assert.False(notNumber.ParseSucceeded);
            Assert.Null(notNumber.ParseResult);
        }
    }

    public class LoggerTests
    {
        [Fact]
        public void WritesEveryLevelThroughNLog()
        {
            // The layout puts the level, the message, the Param event property and the exception
            // message into pipe-separated fields, so each expected line below shows which fields a
            // call filled.
            var memory = new MemoryTarget { Layout = "${level}|${message}|${event-properties:Param}|${exception}" };
            var config = new LoggingConfiguration();
            config.AddRuleForAllLevels(memory);
            LogManager.Configuration = config;

            // A fresh id tags this test's messages, so lines written by other tests through the
            // same logging configuration are filtered out.
            var id = Guid.NewGuid().ToString("N");
            Assert.True(ZenmetixLogger.Trace("trace " + id));
            Assert.True(ZenmetixLogger.Warn("warn " + id));
            Assert.True(ZenmetixLogger.Error("error " + id));
            Assert.True(ZenmetixLogger.ErrorException("failed " + id, new InvalidOperationException("boom")));
            Assert.True(ZenmetixLogger.Trace("ptrace " + id, "a/b"));
            Assert.True(ZenmetixLogger.Warn("pwarn " + id, "c:d"));
            Assert.True(ZenmetixLogger.Error("perror " + id, "e"));
            Assert.True(ZenmetixLogger.ErrorException("pfailed " + id, new InvalidOperationException("bang"), "f"));

            var lines = memory.Logs.Where(line => line.Contains(id)).ToList();
            // Calls without a parameter leave the Param field empty. In a parameter, '/' and ':'
            // come out as '_', so "a/b" becomes "a_b". For ErrorException, the exception's message
            // fills the last field.
            Assert.Equal(new[]
            {
                "Trace|trace " + id + "||",
                "Warn|warn " + id + "||",
                "Error|error " + id + "||",
                "Error|failed " + id + "||boom",
                "Trace|ptrace " + id + "|a_b|",
                "Warn|pwarn " + id + "|c_d|",
                "Error|perror " + id + "|e|",
                "Error|pfailed " + id + "|f|bang",
            }, lines);
        }
    }

    public class CyvaVelTests
    {
        [Fact]
        public void CacheDropsLeastRecentlyUsedPastItsSize()
        {
            var loads = new List<int>();
            // Capacity 2; the loader records each key it is asked to load, so misses can be
            // counted.
            var cache = new CacheMap<int, string>(2, key => { loads.Add(key); return "v" + key; });
            cache.GetFromCache(1);
            cache.GetFromCache(2);
            cache.GetFromCache(3);
            for (int i = 0; i < 7; i++)
            {
                Assert.Equal("v2", cache.GetFromCache(2));
            }
            // Ten lookups so far: three misses that load 1, 2 and 3, then seven hits on 2, giving
            // a HitRate of 70.
            Assert.Equal(70, cache.HitRate);

            cache.GetFromCache(3);
            cache.GetFromCache(1);
            // Key 3 was still cached and caused no load, while key 1 had been dropped and was
            // loaded again.
            Assert.Equal(new[] { 1, 2, 3, 1 }, loads);

            // A cleanup that evicts every entry still returns the value just asked for.
            var empty = new CacheMap<int, string>(0, key => "v" + key);
            for (int i = 1; i < 10; i++)
            {
                empty.GetFromCache(i);
            }
            Assert.Equal("v10", empty.GetFromCache(10));
        }

        [Fact]
        public void WeekRunsFromItsFirstDay()
        {
            DateTime first, last;
            // A Wednesday afternoon with Friday as the first day: the week starts at midnight on
            // the Friday five days earlier and ends at 23:59:59.999 on the following Thursday, the
            // last millisecond before the next Friday.
            WeekUtil.GetWeek(new DateTime(2026, 12, 16, 15, 30, 0), DayOfWeek.Friday, out first, out last);
            Assert.Equal(new DateTime(2026, 12, 11), first);
            Assert.Equal(new DateTime(2026, 12, 17, 23, 59, 59, 999), last);
        }

        [Fact]
        public void WeekDaysAreKeyedSundayFirst()
        {
            // Keys follow DayOfWeek numbering, 0 for Sunday through 6 for Saturday, with day names
            // taken from the given DateTimeFormat.
            var days = DateTimeCultureUtil.GetWeekDaysDBDict(new CultureInfo("en-US").DateTimeFormat);
            Assert.Equal(7, days.Count);
            Assert.Equal("Sunday", days[0].Text);
            Assert.Equal(6, days[6].Key);
            Assert.Equal("Saturday", days[6].Text);
        }

        [Fact]
        public void HashesAreMd5()
        {
            Assert.Equal("kAFQmDzST7DWlj99KOF_cg2", Hasher.Hash("ab", "c"));
            // Both overloads give the same lowercase hex MD5, one from the string "abc" and one
            // from a stream of its ASCII bytes.
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", ZenmetixFileUtils.CalculateMd5File("abc"));
            Assert.Equal("900150983cd24fb0d6963f7d28e17f72", ZenmetixFileUtils.CalculateMd5File(new MemoryStream(Encoding.ASCII.GetBytes("abc"))));
        }

        [Fact]
        public void DictionariesJoinAndConcat()
        {
            var dictionary = new SortedList { { "a", 1 }, { "b", 2 } };
            // Entries are joined in the SortedList's key order. The first separator goes between
            // key and value, the second between pairs. A null dictionary gives an empty string.
            Assert.Equal("a=1;b=2", DictionaryUtil.ToString(dictionary, "=", ";"));
            Assert.Equal(string.Empty, DictionaryUtil.ToString(null, "=", ";"));

            var items = new[] { new DictItem(1, "one"), new DictItem(2, "two"), new DictItem(1, "uno") };
            // "Key" and "Text" name the properties read from each item. The duplicate key 1 is
            // overwritten by the later item, so two entries remain and key 1 holds "uno".
            var result = DictionaryUtil.Concat(new Hashtable(), items, "Key", "Text");
            Assert.Equal(2, result.Count);
            Assert.Equal("uno", result[1]);
        }

        [Fact]
        public void RepeaterStopsAtFirstSuccess()
        {
            int calls = 0;
            // The delegate succeeds on its third call, so DoRepeat returns true after three of the
            // allowed five calls.
            Assert.True(BasicRepeater.DoRepeat(0, 5, () => ++calls == 3));
            Assert.Equal(3, calls);

            calls = 0;
            // A delegate that never succeeds is called exactly the allowed two times, and DoRepeat
            // then returns false.
            Assert.False(BasicRepeater.DoRepeat(0, 2, () => { calls++; return false; }));
            Assert.Equal(2, calls);
        }
    }
}
