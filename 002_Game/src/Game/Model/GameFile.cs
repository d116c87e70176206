/*
 * Metadata for one uploaded file: name, MD5 hash, version number, upload time and an online flag.
 */
using System;

namespace Game.Model
{
    public class GameFile : Entity
    {
        public string FileName { get; set; }
        public string MD5 { get; set; }
        public int Version { get; set; }
        public DateTime UploadTime { get; set; }
        public bool IsOnline { get; set; }
    }
}
