// Stand-in for the ClockStone Audio Toolkit (audio is a device, not rebuilt): an audio id's item
// and its clips.
public class AudioItem
{
    public AudioSubItem[] subItems;
}

public class AudioSubItem
{
}
