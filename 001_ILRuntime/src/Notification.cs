using System.Collections;

/// <summary>
/// What a posted notification carries to its observers.
/// </summary>
public class Notification
{
    public UnityEngine.Component Sender;
    public string Name;
    public Hashtable data;

    public Notification(UnityEngine.Component sender, string name, Hashtable data)
    {
        Sender = sender;
        Name = name;
        this.data = data;
    }
}
