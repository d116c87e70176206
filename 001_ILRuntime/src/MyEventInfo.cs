/*
 * Argument bag for events. Each constructor fills only its matching field and leaves the rest at
 * their defaults. Overloads are chosen by static type, so a value typed as object goes to
 * ArgObject even if it holds an int.
 */
using UnityEngine;

public class MyEventInfo {

    public int ArgInt;
    public bool ArgBool;
    public float ArgFloat;
    public string ArgString;
    public GameObject ArgGameGameObject;
    public object ArgObject;


    public MyEventInfo() { }

    public MyEventInfo(bool data) {
        ArgBool = data;
    }
    public MyEventInfo(int data) {
        ArgInt = data;
    }
    public MyEventInfo(float data) {
        ArgFloat = data;
    }
    public MyEventInfo(string data) {
        ArgString = data;
    }
    public MyEventInfo(GameObject data) {
        ArgGameGameObject = data;
    }
    public MyEventInfo(object data) {
        ArgObject = data;
    }
}
