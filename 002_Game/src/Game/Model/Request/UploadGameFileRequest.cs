/*
 * Carries a file's name, MD5 text and GameFileType for an upload request.
 */
using System;
using Game.Enum;

namespace Game.Model.Request
{
    public class UploadGameFileRequest
    {
        public string FileName;
        public string FileMD5;
        public GameFileType Type;
    }
}
