using System.Collections;

/// <summary>
/// What a posted notification carries to its observers.
/// </summary>
public class Notification
{
    public UnityEngine.Object Sender;
    public string Name;
    public Hashtable data;

    public Notification(UnityEngine.Object sender, string name, Hashtable data)
    {
        Sender = sender;
        Name = name;
        this.data = data;
    }
}
