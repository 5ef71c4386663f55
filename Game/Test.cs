/*
 * Reads the weapon CSV table through CSVHelper's callback, logging every cell and the count of
 * rows whose attack equals 5. Once the callback has set readFinish, each frame logs the row with
 * ID 3 before and after writing 10000 into its mp.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Test : MonoBehaviour {

    private bool readFinish = false;

    private void Start() {
        MonoSingleton<CSVHelper>.instance.ReadCSVFile("weapon", (CSVTable table) => {
            readFinish = true;
            Debuger.Log("开始时间1----------" + DateTime.Now.Millisecond);
            foreach (CSVLine item in table) {
                foreach (KeyValuePair<string, object> item1 in item) {
                    Debuger.Log(string.Format("item key = {0} item value = {1}", item1.Key, item1.Value));
                }
            }
            var s = MonoSingleton<CSVHelper>.instance.SelectFrom("weapon").FindTableWithKeyAndValue("attack", 5);
            print("length =====" + s.Count);
            Debuger.Log("开始时间2------------" + DateTime.Now.Millisecond);
        });
    }

    private void Update() {
        if (readFinish) {
            var m = MonoSingleton<CSVHelper>.instance.SelectFrom("weapon").WhereIDEquals(3);
            this.print(m);
            // Writes into the returned row, then queries again to show whether the change appears
            // in a fresh lookup.
            m["mp"] = 10000;
            var n = MonoSingleton<CSVHelper>.instance.SelectFrom("weapon").WhereIDEquals(3);
            this.print(n);
        }
    }

    /// <summary>
    /// Concatenates every item's string form with no separator and logs it through the string
    /// overload.
    /// </summary>
    private void print(IEnumerable s) {
        string value = string.Empty;
        foreach (var item in s) {
            value += item;
        }
        print(value);
    }

    private void print(string s) {
        Debuger.Log(s);
    }
}
