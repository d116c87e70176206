/*
 * Debug tools that write announcement text files and upload them. CreateAnnouncementTemplate
 * writes two sample announcements as "<Title>.txt" files into a folder, creating the folder if it
 * is absent. UploadAnnouncement reads every file in that folder back, logs the JSON and sends it
 * as an AnnouncementPackage through DebugEditorHelper.Upload.
 */
using Game.Model;
using HotFix_Project.Const;
using HotFix_Project.GameViewMgr;
using UnityEngine;

namespace HotFix_Project.Dev
{
    using System.Collections.Generic;
    using System.IO;
    using ILRuntime.LitJson;

    public static class DebugAnnouncementEditor
    {
        public static void CreateAnnouncementTemplate(string announcementPath)
        {
            var announcements = new List<Announcement>
            {
                new Announcement() {Title = "标题标题", Content = "内容内容"},
                new Announcement() {Title = "标题标题2", Content = "内容内容"},
            };

            if (!Directory.Exists(announcementPath))
            {
                Directory.CreateDirectory(announcementPath);
            }

            foreach (var announcement in announcements)
            {
                // The title becomes the file name, so reading the folder back with
                // GetFileNameWithoutExtension restores the same title.
                var path = string.Format("{0}/{1}.txt", announcementPath, announcement.Title);
                Debug.Log("保存配置：" + path);
                File.WriteAllText(path, announcement.Content);
            }
        }

        public static void UploadAnnouncement(string announcementPath)
        {
            var announcements = new List<Announcement>();
            // Every file in the folder becomes an announcement, whatever its extension.
            var files = Directory.GetFiles(announcementPath);
            foreach (var file in files)
            {
                Debug.Log("Read : " + file);
                announcements.Add(new Announcement
                {
                    Title = Path.GetFileNameWithoutExtension(file),
                    Content = File.ReadAllText(file)
                });
            }

            Debug.Log("Upload : ");
            Debug.Log(JsonMapper.ToJson(announcements));
            UploadAnnoucement(new AnnouncementPackage {Announcements = announcements});
        }

        private static void UploadAnnoucement(AnnouncementPackage package)
        {
            DebugEditorHelper.Upload(JsonMapper.ToJson(package), "UploadAnnoucement");
        }
    }
}
