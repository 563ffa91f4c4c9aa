/*
 * A MonoBehaviour that initializes UniqueMain, sets the web base URL, runs three lookup-timing
 * comparisons on successive frames, and then ticks UniqueMain every frame. Each comparison fills
 * two containers with the same _itemCount keys. It then runs _testCount rounds that each time
 * _queryCount random lookups in both containers. Every round appends a line with both millisecond
 * counts to the shared _sbText. The text is printed to standard error and the builder is cleared.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text;
using Unique;
using Unique.Collections;
using Unique.Web;
using UnityEngine;
using Debug = UnityEngine.Debug;
using Object = System.Object;

namespace Client
{
    class MBGameTest : MonoBehaviour
    {
        private readonly UniqueMain _uniqueMain;

        /// <summary>
        /// With these defaults, each test stores 2000 entries (keys 0 to 1999) and runs 20 rounds,
        /// and each round times 1000 lookups per container.
        /// </summary>
        public MBGameTest()
        {

            _uniqueMain = UniqueMain.Instance;

            // _sbText is shared by all three tests and only emptied at the end of each one, so two
            // tests must never write to it at the same time.
            _sbText = new StringBuilder(2048);
            _random = new System.Random();

            _itemCount = 2000;
            _queryCount = 1000;
            _testCount = 20;
        }

        readonly StringBuilder _sbText;
        readonly System.Random _random;

        int _itemCount;
        int _queryCount;
        int _testCount;

        /// <summary>
        /// Start's code up to its first yield runs before this object's first Update, so Init has
        /// completed before Update first calls Tick.
        /// </summary>
        IEnumerator Start()
        {
            _uniqueMain.Init();

            Unique.Web.WebManager.SetBaseUrl(PathTools.DefaultBaseUrl);

            test_int_SortedTableEqualsToDictionary();
            // Each yield return null resumes on the next frame, so the tests run on separate
            // frames and Update keeps ticking between them.
            yield return null;
            test_string_ReversedStringComparerFasterThanDefault();
            yield return null;
            test_string_SortedTableSlowerThanDictionary();
        }

        void Update()
        {
            float deltaTime = Time.deltaTime;
            _uniqueMain.Tick(deltaTime);
            _TestUpdate();
            if (Input.GetKeyDown(KeyCode.Escape))
            {
                Application.Quit();
            }
        }

        void _TestUpdate()
        {
        }

        [ConditionalAttribute("DEBUG")]
        private void OnGUI()
        {
            if (GUI.Button(new Rect(0, 0, 100, 100), "hello"))
            {
                Console.WriteLine("aaa");
            }
        } 


        public void test_string_SortedTableSlowerThanDictionary()
        {
            SortedTable<string, int> sortedTable = new SortedTable<string, int>(_itemCount);
            Dictionary<string, int> dict = new Dictionary<string, int>(_itemCount);

            // Keys are the decimal strings "0" to "1999", so every random lookup below targets a
            // key that exists.
            for (int i = 0; i < _itemCount; i++)
            {
                string key = i.ToString();
                sortedTable.Add(key, i);
                dict.Add(key, i);
            }

            _sbText.Append("\ntest_string_SortedTableSlowerThanDictionary:\n");

            for (int i = 0; i < _testCount; i++)
            {
                long milliseconds1 = _RunByStopWatch(delegate
                {
                    for (int j = 0; j < _queryCount; j++)
                    {
                        // Next's upper bound is exclusive, so the key lies in 0.._itemCount-1, and
                        // building the string is timed in both loops alike.
                        string key = _random.Next(0, _itemCount).ToString();
                        sortedTable.GetEx(key);
                    }
                });

                long milliseconds2 = _RunByStopWatch(delegate
                {
                    for (int j = 0; j < _queryCount; j++)
                    {
                        string key = _random.Next(0, _itemCount).ToString();
                        dict.GetEx(key);
                    }
                });

                // "good" means the dictionary was not faster: sortedTable=4, dict=4 gives good,
                // while sortedTable=4, dict=3 gives failed.
                string result = milliseconds2 >= milliseconds1 ? "good" : "failed";
                _sbText.Append(string.Format(
                    "sortedTable={0}, dict={1}. {2}\n", milliseconds1, milliseconds2, result));
            }

            Console.Error.WriteLine(_sbText);
            // Setting Length to 0 empties the builder for the next test while keeping its
            // capacity.
            _sbText.Length = 0;
        }

        public void test_string_ReversedStringComparerFasterThanDefault()
        {
            SortedTable<string, int> reversedComparerTable = new SortedTable<string, int>(_itemCount);
            // Only the second table is given Comparer<string>.Default explicitly; the first uses
            // whatever comparer SortedTable's one-argument constructor picks.
            SortedTable<string, int> defaultComparerTable = new SortedTable<string, int>(_itemCount, Comparer<string>.Default);

            for (int i = 0; i < _itemCount; i++)
            {
                string key = i.ToString();
                reversedComparerTable.Add(key, i);
                defaultComparerTable.Add(key, i);
            }

            _sbText.Append("\ntest_string_ReversedStringComparerFasterThanDefault:\n");

            for (int i = 0; i < _testCount; i++)
            {
                long milliseconds1 = _RunByStopWatch(delegate
                {
                    for (int j = 0; j < _queryCount; j++)
                    {
                        string key = _random.Next(0, _itemCount).ToString();
                        reversedComparerTable.GetEx(key);
                    }
                });

                long milliseconds2 = _RunByStopWatch(delegate
                {
                    for (int j = 0; j < _queryCount; j++)
                    {
                        string key = _random.Next(0, _itemCount).ToString();
                        defaultComparerTable.GetEx(key);
                    }
                });

                // "good" means the default-comparer table took at least as long as the first
                // table.
                string result = milliseconds2 >= milliseconds1 ? "good" : "failed";
                _sbText.Append(string.Format(
                    "reversedTable={0}, defaultTable={1}. {2}\n", milliseconds1, milliseconds2, result));
            }

            Console.Error.WriteLine(_sbText);
            _sbText.Length = 0;
        }
        public void test_int_SortedTableEqualsToDictionary()
        {
            // With integer keys, the timed loops do no string conversion; each one draws a random
            // number and looks it up.
            SortedTable<int, int> sortedTable = new SortedTable<int, int>(_itemCount);
            Dictionary<int, int> dict = new Dictionary<int, int>(_itemCount);

            for (int i = 0; i < _itemCount; i++)
            {
                int key = i;
                sortedTable.Add(key, i);
                dict.Add(key, i);
            }

            _sbText.Append("\ntest_int_SortedTableEqualsToDictionary:\n");

            for (int i = 0; i < _testCount; i++)
            {
                long milliseconds1 = _RunByStopWatch(delegate
                {
                    for (int j = 0; j < _queryCount; j++)
                    {
                        int key = _random.Next(0, _itemCount);
                        sortedTable.GetEx(key);
                    }
                });

                long milliseconds2 = _RunByStopWatch(delegate
                {
                    for (int j = 0; j < _queryCount; j++)
                    {
                        int key = _random.Next(0, _itemCount);
                        dict.GetEx(key);
                    }
                });

                string result = milliseconds2 >= milliseconds1 ? "good" : "failed";
                _sbText.Append(string.Format(
                    "sortedTable={0}, dict={1}. {2}\n", milliseconds1, milliseconds2, result));
            }

            Console.Error.WriteLine(_sbText);
            _sbText.Length = 0;

        }

        /// <summary>
        /// Times one call of action with a fresh Stopwatch and returns whole milliseconds. A fast
        /// round can report 0 for both containers, which the callers count as good.
        /// </summary>
        private long _RunByStopWatch(Action action)
        {
            Stopwatch sw = new Stopwatch();
            sw.Start();
            action();
            sw.Stop();
            return sw.ElapsedMilliseconds;
        }



    }
}
