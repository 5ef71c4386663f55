/*
 * Exercises several library calls at startup and logs the results. Awake parses a LitJson string
 * and checks its Result flag, joins three keys with a bar, adds a SevenSubTest component, renames
 * the object, and plays a clip on a new AudioSource. Start fills a dictionary and a list with the
 * same three Student objects. It then shows list removal, a missing-key lookup, shared references,
 * and reading a JSON file through JsonUtility into TestItemData.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

public class Student {
  public int age;
  public int sex;
  public string name;
}

[Serializable]
public class TestItem {
  public int id;
  public string name;
  public string sprite;
}

[Serializable]
public class TestItemData {
  public List<TestItem> data;
  public int total;
}

public class SevenTest : MonoBehaviour {
  private enum xixi {
    none,
    hehe,
    heihei,
  }
  private GameObject obj;
  private xixi t;

  #region Test
  private Dictionary<string, object> TestDic = new Dictionary<string, object>();
  private List<Student> students = new List<Student>();
  private string key1 = "111111111";
  private string key2 = "222222222";
  private string key3 = "333333333";
  #endregion

  private void Awake() {
    t = xixi.none;

    #region JsonTest
    string json = @"
          {
            ""Result"": true,
            ""album"" : {
              ""name""   : ""The Dark Side of the Moon"",
              ""artist"" : ""Pink Floyd"",
              ""year""   : 1973,
              ""tracks"" : [
                ""Speak To Me"",
                ""Breathe"",
                ""On The Run""
              ]
            }
          }
        ";
    Debug.Log(json);
    LitJson.JsonData jsonData = LitJson.JsonMapper.ToObject(json);
    if ((bool)jsonData["Result"]) {
      Debug.Log("lucky");
    }
    List<string> ids = new List<string>();
    ids.Add(key1);
    ids.Add(key2);
    ids.Add(key3);
    // Yields 111111111|222222222|333333333, with the keys separated by a single bar.
    string s = string.Join("|", ids.ToArray());
    Debug.Log(s);
    #endregion

    // On an active object, Unity runs the added component's Awake during this call, before the
    // rest of this Awake continues.
    gameObject.AddComponent<SevenSubTest>();

    Debug.Log("heiheihei");
    // Sets the GameObject's name, since name on a component reads and writes the name of its
    // GameObject.
    name = "xixi";
    var _audiosource = new GameObject("audioSource").AddComponent<AudioSource>();
    var clip = _audiosource.clip;
    if (clip == null) {
      // A freshly added AudioSource has no clip, so this load runs each time Awake does.
      _audiosource.clip = Resources.Load<AudioClip>("Sounds/NewBGM/100");
    }
    _audiosource.Play();
  }

  private void Start() {
    Student s1 = new Student();
    Student s2 = new Student();
    Student s3 = new Student();

    s1.age = 11;
    s1.sex = 1;
    s1.name = "Bob";
    s2.age = 22;
    s2.sex = 1;
    s2.name = "Gary";
    s3.age = 33;
    s3.sex = 0;
    s3.name = "Kelly";

    // Add throws on a repeated key, so these three keys must stay distinct.
    TestDic.Add(key1, s1);
    TestDic.Add(key2, s2);
    TestDic.Add(key3, s3);
    students.Add(s1);
    students.Add(s2);
    students.Add(s3);

    Student students0 = students[0];
    // Removing from the list leaves the dictionary's entry in place, still pointing to the same
    // object.
    students.RemoveAt(0);
    Debug.Log(students0.name);

    Student kk = TestDic[key1] as Student;
    Debug.Log(kk.name);

    Dictionary<string, string> myDictionary = new Dictionary<string, string>();
    myDictionary.Add("aaa", "123");
    myDictionary.Add("bbb", "456");
    myDictionary.Add("ccc", "789");
    myDictionary.Add("ddd", "321");
    string _value = "999";
    // A missing key sets the out value to null, so 999 is lost and only the tag is logged; the
    // next lookup sets it to 456.
    myDictionary.TryGetValue("ttt", out _value);
    Debug.Log(_value + "<br />");
    myDictionary.TryGetValue("bbb", out _value);
    Debug.Log(_value + "<br />");

    Student a = s1;
    // a and b both point at s1's object, so after s1 is renamed both sides of the second line show
    // the new name.
    Student b = a;
    Debug.Log(a.name + "======" + b.name);
    s1.name = "Seven";
    Debug.Log(a.name + "======" + b.name);

    // Reads the file from the Scenes folder under Application.dataPath; JsonUtility fills data and
    // total by field name, which is why TestItem and TestItemData carry Serializable.
    string json = File.ReadAllText(Application.dataPath + "/Scenes/testjson.json");
    TestItemData itemData = JsonUtility.FromJson<TestItemData>(json);
    Debug.Log(itemData.total);
    foreach (TestItem item in itemData.data) {
      Debug.Log(item.name);
    }
  }
}
