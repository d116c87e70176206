/*
 * Builds the stand-alone map editor scene and the info tab of the settings. BuildAdventureEditor
 * makes a camera, the file controller, a hidden holder for the grid's tile templates, the world
 * root and flash frame, and a canvas with the editor helper and its two panels. The helper's
 * windows take their inputs as children and start hidden. BuildSettingInfo runs inside BuildMain
 * on the already filled settings view.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
    /// <summary>
    /// Register maps this scene name to BuildAdventureEditor.
    /// </summary>
    public const string AdventureEditor = "AdventureEditor";

    /// <summary>
    /// The adventure map editor: the grid, its tile prefabs and the placed items in the world; the
    /// file tools, the create, open and overwrite windows and the two panels on the canvas. The art
    /// (grounds, buildings, monsters) is blank placeholder textures.
    /// </summary>
    static void BuildAdventureEditor()
    {
        var camera = new GameObject("Main Camera", typeof(Camera)).GetComponent<Camera>();
        camera.tag = "MainCamera";
        // At z = -10 the camera looks toward the origin along +z, where the root and grid lie.
        camera.transform.position = new Vector3(0, 0, -10);
        new GameObject("FileControllor", typeof(FileControllor));
        var prefabs = new GameObject("Prefabs");
        // The three tile templates sit under this inactive holder, so they never render
        // themselves.
        prefabs.SetActive(false);
        var grid = Filled(new GameObject("Map").AddComponent<AdventureEditorCreatBlank>());
        grid.PreBlanksBg.Add(Add<SpriteRenderer>(prefabs, "Blank").gameObject);
        grid.PreBlankEdge.Add(Add<SpriteRenderer>(prefabs, "BlankEdge").gameObject);
        grid.PreBlankCorner.Add(Add<SpriteRenderer>(prefabs, "BlankCorner").gameObject);
        var canvas = new GameObject("Canvas", typeof(Canvas));
        var editor = Add<AdventureEditorHelper>(canvas, "AdventureEditor");
        editor.MainCamera = camera;
        editor.Root = new GameObject("Root").transform;
        editor.FlashFrame = new GameObject("FlashFrame", typeof(SpriteRenderer)).transform;
        editor.FlashFrame.gameObject.SetActive(false);
        // The camera, root and flash frame are set before Filled runs, and the ground and item
        // lists are added after it.
        Filled(editor);
        foreach (var ground in new[] { "grass", "sand" })
        {
            editor.GroundItems.Add(new GroundItem { Texture = Art(ground) });
        }
        editor.ItemList.Add(new AdventureItem { Texture = Art("castle"), AdventureType = AdventureType.BuildingNormal });
        editor.ItemList.Add(new AdventureItem { Texture = Art("goldmine"), AdventureType = AdventureType.BuildingResource });
        editor.ItemList.Add(new AdventureItem { Texture = Art("skeleton"), AdventureType = AdventureType.Enemy });
        editor.ItemList.Add(new AdventureItem { Texture = Art("orc"), AdventureType = AdventureType.Enemy });
        // The dropdown reports the chosen index, so OnFieldToolsChanged reads these seven options
        // by their position in this list.
        editor.FieldToolsDropdown.AddOptions(new List<string> { "文件", "新建地图", "打开地图", "重置地图", "保存地图", "另存为", "从文件打开" });
        editor.FieldToolsDropdown.onValueChanged.AddListener(editor.OnFieldToolsChanged);
        editor.DropdownList.onValueChanged.AddListener(editor.OnDropDownValueChange);
        // Each window holds its own inputs and buttons, so hiding the window hides them too.
        Under(editor.CreatWindowPanel, editor.InputX, editor.InputY, editor.ConfirmBtn, editor.CancelBtn, editor.CreatWindowPanel_list.transform);
        editor.CreatWindowPanel.SetActive(false);
        Under(editor.SelectConfigWindow, editor.DropdownList, editor.DeleteBtn, editor.ConfigSelect, editor.CancelSelect);
        editor.SelectConfigWindow.SetActive(false);
        Under(editor.ConfirmWindow, editor.Y, editor.N);
        editor.ConfirmWindow.SetActive(false);
        editor.DeleteBtn.gameObject.SetActive(false);
        Filled(Add<AdventureEditorLeftPanel>(canvas, "LeftPanel"));
        // The staff button gets an Image of its own and a child Image, then starts hidden.
        var staff = Filled(Add<AdventureEditorRightPanel>(canvas, "RightPanel")).StaffBtn;
        staff.gameObject.AddComponent<Image>();
        Add<Image>(staff.gameObject, "Image");
        staff.gameObject.SetActive(false);
    }

    static Texture2D Art(string name)
    {
        return new Texture2D(64, 64) { name = name };
    }

    /// <summary>
    /// The info tab of the settings: one toggle an announcement.
    /// </summary>
    static void BuildSettingInfo(AllViews views)
    {
        var info = Filled(views.SettingView.SettingInfo);
        for (var i = 1; i <= 3; i++)
        {
            // Three toggles named Toggle1 to Toggle3, with the first switched on.
            info.Toggles.Add(Add<Toggle>(info.gameObject, "Toggle" + i));
        }
        info.Toggles[0].isOn = true;
    }
}
