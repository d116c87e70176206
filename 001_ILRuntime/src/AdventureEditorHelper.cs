/*
 * Drives a grid map editor. While the left mouse is held, it selects the cell under the camera ray
 * and, if a brush texture is chosen, either repaints that cell's ground or places an item sprite
 * on it; the right mouse pans and the wheel zooms. Cell state lives in GameObject names split by
 * '|' into position, ground texture and an optional item texture, and _objList holds the placed
 * item objects, matched to cells by the position segment. SaveData and SaveToFile write these
 * names into a JSON file of named configs whose keys carry the map size, and SetDropDown lists
 * those configs so SetDataToScene can rebuild a grid from one. The tools dropdown, the create
 * window and the confirm window route into these methods, while AdventureEditorCreatBlank builds
 * and clears the grid itself.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Debug = UnityEngine.Debug;
using Stream = System.IO.Stream;

/// <summary>
/// Serializable texture entries for the inspector; only the texture names reach cell names and
/// saved files.
/// </summary>
[Serializable]
public class AdventureItem
{
    public Texture Texture;
    public AdventureType AdventureType;
}
[Serializable]
public class TerrainItem
{
    public Texture Texture;
    public TerrainType TerrainType;
}
[Serializable]
public class EnemyItem{
    public Texture Texture;
    public EnemyType EnemyType;
}
[Serializable]
public class BuildingNormalItem{
    public Texture Texture;
}
[Serializable]
public class BuildingResourceItem{
    public Texture Texture;
}
[Serializable]
public class GroundItem{
    public Texture Texture;
}
[Serializable]
public class ItemItem{
    public Texture Texture;
    public ItemType ItemType;
}

public class AdventureEditorHelper : MonoBehaviour
{
    /// <summary>
    /// Assigned in Awake, so other components' Start methods, such as the left panel's, can already
    /// read it.
    /// </summary>
    public static AdventureEditorHelper Instance;
    public Camera MainCamera;
    public int SizeX;
    public int SizeY;
    public GameObject CreatWindowPanel;
    public InputField InputX;
    public InputField InputY;
    public Button ConfirmBtn;
    public Button CancelBtn;
    public GameObject CreatWindowPanel_list;
    
    // can be use
    public List<GroundItem> GroundItems;
    public List<TerrainItem> TerrainItems;
    public List<EnemyItem> EnemyItems;
    public List<BuildingNormalItem> BuildingNormalItems;
    public List<BuildingResourceItem> BuildingResourceItems;
    public List<ItemItem> ItemItems;
    /// <summary>
    /// Searched by texture name when a saved item is loaded; GroundItems plays the same role for
    /// ground textures.
    /// </summary>
    [Space(10)] 
    public List<AdventureItem> ItemList;
    public Transform Root;
    public Transform FlashFrame;
    public GameObject SelectConfigWindow;
    public Button ConfigSelect;
    public Button CancelSelect;
    public Dropdown FieldToolsDropdown;
    public Dropdown DropdownList;
    public InputField DataName;
    public GameObject ConfirmWindow;
    public Button Y;
    public Button N;

    private bool _selectedMode;  // state of selected
    public Button DeleteBtn;
    /// <summary>
    /// Option index of the config to open; 0 is the fixed first option and means nothing is chosen.
    /// </summary>
    private int _selectedIndex;
    private Transform _selectedObject;  // current object that selected
    /// <summary>
    /// Ground icon buttons in the create window, kept so one click can reset the highlight on all
    /// of them.
    /// </summary>
    private List<GameObject> _staffBtns;
    private Sprite _showTexture;
    /// <summary>
    /// Every assignment, null included, refreshes the left panel's preview through its setter.
    /// </summary>
    [HideInInspector] public Sprite ShowTexture
    {
        get
        {
            return _showTexture;
        }
        set
        {
            _showTexture = value;
            AdventureEditorLeftPanel.Instance.ChangeCurItem();
        }
    } 
    /// <summary>
    /// Null puts the left click in inspect mode instead of painting.
    /// </summary>
    [HideInInspector]
    public Texture Texture;  // current texture that selected
    public AdventureType CurType;  // current type that selected

    /// <summary>
    /// Placed item objects, kept at one per cell position by the replacement in Update and found by
    /// comparing the first '|' segment of names.
    /// </summary>
    private List<GameObject> _objList;
    /// <summary>
    /// Empty until a path is picked; SaveData asks for one then.
    /// </summary>
    private string _dataFilePath = String.Empty;
    private Dictionary<string, Dictionary<string, string>> _saveData;  // to save config
    /// <summary>
    /// In option order, so option k maps to entry k-1 because of the fixed first option.
    /// </summary>
    private List<string> _dropDownList;  // keys of config

    private void Awake()
    {
        Instance = this;
    }

    private void Start()
    {
        _objList = new List<GameObject>();
        // The fixed first option keeps index 0 free as "no config", which OnDropDownValueChange
        // and SetDataToScene rely on.
        DropdownList.ClearOptions();
        DropdownList.AddOptions(new List<string>{ "（地图配置列表）" });
        DeleteBtn.onClick.AddListener(() =>
        {
            DeleteConfig();
        });
        
        CreatWindowGroundIconList();
        ConfirmBtn.onClick.AddListener(() =>
        {
            // Resetting first removes the old grid and items before the new size is built.
            SceneReset(true);
            CreatNewMap();
            CreatWindowPanel.SetActive(false);
        });
        CancelBtn.onClick.AddListener(() =>
        {
            CreatWindowPanel.SetActive(false);
        });
    }

    private void Update()
    {
        // Runs every frame while the button is held, so dragging acts on each cell passed over.
        if (Input.GetMouseButton(0))
        {
            var ray = Camera.main.ScreenPointToRay(Input.mousePosition); //创建射线，从摄像机发射，射向鼠标的一点 
            if (Physics.Raycast(ray, out RaycastHit hit))
            {
                // Hits on the UI layer are ignored so clicks on panels don't select cells.
                if (hit.transform.gameObject.layer == LayerMask.NameToLayer("UI"))
                {
                    return;
                }
                
                _selectedObject = hit.transform;
                // Parenting to the hit and zeroing the local position snaps the frame onto the
                // cell; moving it back under the grid object keeps that world position without
                // tying the frame to the cell.
                FlashFrame.gameObject.SetActive(true);
                FlashFrame.SetParent(_selectedObject);
                FlashFrame.localPosition = Vector3.zero;
                FlashFrame.SetParent(AdventureEditorCreatBlank.Instance.transform);
                
                _selectedMode = true;
                
                // With no brush the click only inspects: the preview shows the item placed on this
                // cell, or nothing.
                if (Texture == null)
                {
                    var objData = _objList.Find(o => o.name.Split('|')[0].Equals(_selectedObject.name.Split('|')[0]));
                    ShowTexture = objData?.GetComponent<SpriteRenderer>().sprite;
                    return;
                }
                else  // place object
                {
                    // Ground repaints the cell's background sprite in place. If an item sits
                    // there, it gets the new ground segment and the cell takes its full name, e.g.
                    // p|grass|tree painted with sand becomes p|sand|tree on both.
                    if (CurType == AdventureType.Ground)  // is ground
                    {
                        var splitIndex = _selectedObject.name.Split('|')[0];
                        var index = AdventureEditorCreatBlank.Instance.BlanksPos.FindIndex(b => b.Equals(splitIndex));
                        var blank = AdventureEditorCreatBlank.Instance.BlanksBg[index].transform;
                        var hitSprite = blank.GetComponent<SpriteRenderer>();
                        hitSprite.sprite = Sprite.Create(Texture as Texture2D, new Rect(0, 0, Texture.width, Texture.height), new Vector2(0.5f, 0.5f));
                        _selectedObject.name = splitIndex + "|" + Texture.name;
                        var curData = _objList.Find(o => o.name.Split('|')[0].Equals(_selectedObject.name.Split('|')[0]));
                        if (curData != null)
                        {
                            curData.name = curData.name.Split('|')[0] + "|" + Texture.name + "|" +
                                           curData.name.Split('|')[2];
                            _selectedObject.name = curData.name;
                        }
                        return;
                    }
                    
                    // The new item is named from the cell's position and ground segments plus the
                    // brush name, so the cell name must already hold a ground segment.
                    var obj = new GameObject(string.Format("{0}|{1}|{2}", _selectedObject.name.Split('|')[0],
                                                                          _selectedObject.name.Split('|')[1],
                                                                          Texture.name));
                    // The item is placed at the cell at 0.6 scale; assigning Root as its parent
                    // afterwards keeps that world position.
                    obj.transform.parent = _selectedObject;
                    obj.transform.localPosition = Vector3.zero;
                    obj.transform.localRotation = Quaternion.identity;
                    obj.transform.localScale = Vector3.one * 0.6f;
                    
                    var sprite = obj.AddComponent<SpriteRenderer>();
                    var curSprite = Sprite.Create(Texture as Texture2D, new Rect(0, 0, Texture.width, Texture.height), new Vector2(0.5f, 0.5f));
                    sprite.sprite = curSprite;
                    // Sorting order 1 draws it over sprites at lower orders.
                    sprite.sortingOrder = 1;
                    obj.transform.parent = Root;
                    // An item already on this cell is swapped in the same list slot and destroyed,
                    // so each position keeps one entry.
                    var hObj = _objList.Find(o => o.name.Split('|')[0].Equals(_selectedObject.name.Split('|')[0]));
                    if (hObj != null)
                    {
                        var index = _objList.IndexOf(hObj);
                        _objList[index] = obj;
                        Destroy(hObj);
                    }
                    else
                    {
                        _objList.Add(obj);
                    }
                    var curObj = _objList.Find(o => o.name.Split('|')[0].Equals(_selectedObject.name.Split('|')[0]));
                    ShowTexture = curObj.GetComponent<SpriteRenderer>().sprite;
                    // The cell takes the item's three-part name, which SaveToFile later reads.
                    _selectedObject.name = obj.name;
                }
            }
        }

        if (Input.GetKey(KeyCode.LeftControl) && Input.GetKeyDown(KeyCode.S)) // ctrl + s
        {
            SaveData();
        }
        if (Input.GetKeyDown(KeyCode.Delete))
        {
            // Delete needs a current selection; with no item on the cell it does nothing.
            if (!_selectedMode)
            {
                return;
            }
            
            GameObject delObj = _objList.Find(o => o.name.Split('|')[0].Equals(_selectedObject.name.Split('|')[0]));
            if (delObj != null)
            {
                _objList.Remove(delObj);
                Destroy(delObj);
                ShowTexture = null;
                _selectedMode = false;
                // The cell name drops its item segment, so the cell saves with an empty value.
                _selectedObject.name = _selectedObject.name.Split('|')[0] + "|" + _selectedObject.name.Split('|')[1];
            }
        }
        // Space clears the selection and the brush, returning the left click to inspect mode.
        if (Input.GetKeyDown(KeyCode.Space))
        {
            FlashFrame.gameObject.SetActive(false);
            ShowTexture = null;
            _selectedObject = null;
            _selectedMode = false;
            AdventureEditorRightPanel.Instance.ResetState();
            Texture = null;
            CurType = AdventureType.None;
        }
        
        // scale map
        if (Input.GetAxis("Mouse ScrollWheel") < 0)
        {
            Camera.main.orthographicSize += 0.5f;
        }
        // Each wheel step out adds 0.5 to the orthographic size; a step in subtracts 0.5 with a
        // floor of 0.1, so 0.4 goes to 0.1, not -0.1.
        if (Input.GetAxis("Mouse ScrollWheel") > 0 && Camera.main.orthographicSize > 0)
        {
            Camera.main.orthographicSize = Mathf.Max(Camera.main.orthographicSize - 0.5f, 0.1f);
        }
        
        // move map
        if (Input.GetMouseButton(1))
        {
            // The first held frame only records the mouse so the camera doesn't jump. Later frames
            // move it opposite the mouse delta, scaled by 0.005 times the orthographic size; a
            // 100-pixel drag at size 5 moves 2.5 units.
            if (!_mouseMoving)
            {
                _mousePos = Input.mousePosition;
                _mouseMoving = true;
            }

            var v = Input.mousePosition - _mousePos;
            MainCamera.transform.position += (-v) * 0.005f * Camera.main.orthographicSize;
            _mousePos = Input.mousePosition;
        }
        else
        {
            _mouseMoving = false;
        }
    }

    // move camera
    private Vector3 _mousePos;
    /// <summary>
    /// True while the right button stays held across frames.
    /// </summary>
    private bool _mouseMoving;

    /// <summary>
    ///  file tools
    /// </summary>
    public void OnFieldToolsChanged(int index)
    {
        // Indices follow the tools dropdown's option order; the value is set back to 0 at the end
        // so the same tool can be chosen again, and case 0 does nothing.
        switch (index)
        {
            case 0:  // none
                break;
            case 1:  // create map
                CreatWindowPanel.SetActive(true);
                break;
            case 2:  // open map
                SelectConfigWindow.SetActive(true);
                // Listeners are cleared before adding so repeated opens don't stack handlers.
                ConfigSelect.onClick.RemoveAllListeners();
                ConfigSelect.onClick.AddListener(() =>
                {
                    // Option 0 is the placeholder, so confirming with it only closes the window.
                    if (_selectedIndex != 0)
                    {
                        // False keeps the chosen config selected in the list.
                        SceneReset(false);
                        SetDataToScene(_selectedIndex);
                    }
                    SelectConfigWindow.SetActive(false);
                });
                CancelSelect.onClick.RemoveAllListeners();
                CancelSelect.onClick.AddListener(() =>
                {
                    SelectConfigWindow.SetActive(false);
                });
                break;
            case 3:  // reset map
                SceneReset(true);
                break;
            case 4:  // save map
                SaveData();
                break;
            case 5:  // save as
                if (AdventureEditorCreatBlank.Instance.BlanksBg.Count < 1)
                {
                    break;
                }
                // The old path is replaced even by an empty result, so a later save asks for a
                // path again.
                _dataFilePath = FileControllor.Instance.SaveProject();
                if (!string.IsNullOrEmpty(_dataFilePath))
                {
                    SaveData();
                }
                break;
            case 6:  // open from
                _dataFilePath = FileControllor.Instance.OpenProject();
                if (!string.IsNullOrEmpty(_dataFilePath))
                {
                    // Lists the new file's configs, then opens the selection window through case
                    // 2.
                    SetDropDown(0, true);
                    OnFieldToolsChanged(2);
                }
                break;
        }
        FieldToolsDropdown.value = 0;
        FieldToolsDropdown.RefreshShownValue();
    }

    // save data
    public void SaveData()
    {
        // judge the map have ground
        if (AdventureEditorCreatBlank.Instance.BlanksBg.Count < 1)
        {
            return;
        }

        // With no path yet the user is asked for one; if it is still empty, nothing is saved.
        if (string.IsNullOrEmpty(_dataFilePath))
        {
            _dataFilePath = FileControllor.Instance.SaveProject();
        }

        if (string.IsNullOrEmpty(_dataFilePath)) { return; }

        _saveData = new Dictionary<string, Dictionary<string, string>>();
        // Existing configs are read first so the rewrite keeps them alongside the new one.
        if (File.Exists(_dataFilePath))
        {
            var jsonConfig = File.ReadAllText(_dataFilePath);
            _saveData = JsonConvert.DeserializeObject<Dictionary<string, Dictionary<string, string>>>(jsonConfig);
        }

        var configName = DataName.text;
        if (string.IsNullOrEmpty(configName))
        {
            // An empty name gets the fixed prefix plus the config count plus one, so a file
            // already holding 2 configs gives suffix _3.
            configName = $"新建配置_{_saveData.Count + 1}";
        }
        
        // E.g. "Forest" on a 12 by 8 map becomes "Forest|12x8"; SetDataToScene splits this back
        // into name and size.
        configName = configName + "|" + $"{SizeX}x{SizeY}";  // add map size to configName
        // The same name and size asks before overwriting; Y removes the old entry first, because
        // SaveToFile adds keys with Add.
        if (_saveData.ContainsKey(configName))
        {
            ConfirmWindow.SetActive(true);
            Y.onClick.RemoveAllListeners();
            Y.onClick.AddListener(() =>
            {
                _saveData.Remove(configName);
                Debug.Log(configName);
                SaveToFile(configName);
                ConfirmWindow.SetActive(false);
            });
            N.onClick.RemoveAllListeners();
            N.onClick.AddListener(() =>
            {
                ConfirmWindow.SetActive(false);
            });
        }
        else
        {
            SaveToFile(configName);
        }
    }
    
    // save data to file
    private void SaveToFile(string configName)
    {
        // Only blanks whose names contain '|' have been painted, so unpainted cells are left out;
        // if none are painted, the config is never added.
        var list = AdventureEditorCreatBlank.Instance.BlanksBg
                       .FindAll(b => b.gameObject.name.Contains("|"));
        foreach (var item in list)
        {
            var splitStr = item.gameObject.name.Split('|');
            if (!_saveData.ContainsKey(configName))
            {
                _saveData.Add(configName, new Dictionary<string, string>());
            }
            // The key is "position|ground" and the value is the item name or empty, e.g.
            // p|sand|tree stores p|sand → tree.
            _saveData[configName].Add(splitStr[0] + "|" + splitStr[1],
                                      splitStr.Length > 2 ? splitStr[2] : String.Empty);
        }
        // The whole dictionary, every config in the file, is rewritten on each save.
        var jsonStr = JsonConvert.SerializeObject(_saveData);
        if (File.Exists(_dataFilePath))
        {
            File.Delete(_dataFilePath);
        }
        File.Create(_dataFilePath).Close();
        File.WriteAllText(_dataFilePath, jsonStr);
        // Rebuilds the list so the new config appears, without changing the selection.
        SetDropDown(999, false);
    }

    // reset map info, layer, data
    // true -> need to set dropdown value
    // false -> not
    public void SceneReset(bool setDropDown)
    {
        // True also moves the config list back to its placeholder; the rest clears items,
        // selection, brush, grid and the name field.
        if (setDropDown)
        {
            DropdownList.value = 0;
        }
        foreach (var item in _objList)
        {
            Destroy(item);
        }
        _objList.Clear();
        FlashFrame.gameObject.SetActive(false);
        ShowTexture = null;
        _selectedObject = null;
        _selectedMode = false;
        AdventureEditorRightPanel.Instance.ResetState();
        AdventureEditorCreatBlank.Instance.Clear();
        Texture = null;
        CurType = AdventureType.None;
        DataName.text = string.Empty;
    }

    // select the config to show up
    // index -> value in _DropdownList, if index == 999, dropDown is the last + 1
    // refreshShownValue? when value changed and not chose it, you should call this to change what show up
    public void SetDropDown(int index, bool refreshShownValue)
    {
        // Options are rebuilt from the file on each call, placeholder first, then the keys in
        // dictionary order. With no path only the placeholder remains and the shown value is left
        // as is.
        _dropDownList = new List<string>();
        DropdownList.ClearOptions();
        DropdownList.AddOptions(new List<string>{"（地图配置列表）"});
        if (string.IsNullOrEmpty(_dataFilePath))
        {
            return;
        }
        if (File.Exists(_dataFilePath))
        {
            var jsonConfig = File.ReadAllText(_dataFilePath);
            _saveData = JsonConvert.DeserializeObject<Dictionary<string, Dictionary<string, string>>>(jsonConfig);
            foreach (var item in _saveData)
            {
                _dropDownList.Add(item.Key);
            }
            DropdownList.AddOptions(_dropDownList);
        }

        if (refreshShownValue)
        {
            // 999 asks for options.Count, one past the last index; Unity's Dropdown clamps its
            // value into range, which lands on the last option.
            DropdownList.value = index == 999 ? DropdownList.options.Count : index;
            DropdownList.RefreshShownValue();
        }
    }

    // select the config to show
    public void OnDropDownValueChange(int index)
    {
        // Delete is shown only for a real config.
        DeleteBtn.gameObject.SetActive(DropdownList.value != 0);
        if (index == 0)
        {
            _selectedIndex = 0;
            return;
        }
        _selectedIndex = index;
    }

    // select config file and show it
    private void SetDataToScene(int index)
    {
        // The key "name|WxH" is split back: the name goes to the field and the size to the grid,
        // so "Forest|12x8" gives 12 by 8.
        DataName.text = _dropDownList[index - 1].Split('|')[0];
        var size = _dropDownList[index - 1].Split('|')[1];
        SizeX = int.Parse(size.Split('x')[0]);
        SizeY = int.Parse(size.Split('x')[1]);
        AdventureEditorCreatBlank.Instance.SizeX = SizeX;
        AdventureEditorCreatBlank.Instance.SizeY = SizeY;
        AdventureEditorCreatBlank.Instance.GoGrid();
        // Decimal division keeps the half, so 7 gives 3.5 rather than 3. Subtracting 0.5 puts the
        // camera midway between 0 and size-1; 12x8 gives (5.5, 3.5).
        var posX = (decimal) SizeX / 2;
        var posY = (decimal) SizeY / 2;
        MainCamera.transform.position = new Vector3((float)posX - 0.5f, (float)posY - 0.5f, -10);
        var dic = _saveData[_dropDownList[index - 1]];
        
        foreach (var data in dic)
        {
            // BlanksPos and BlanksBg are used as parallel lists: the position's index in one picks
            // the blank in the other.
            var pos = data.Key.Split('|')[0];
            var mapPos = AdventureEditorCreatBlank.Instance.BlanksPos.Find(b => b.Equals(pos));
            var i = AdventureEditorCreatBlank.Instance.BlanksPos.IndexOf(mapPos);
            var blank = AdventureEditorCreatBlank.Instance.BlanksBg[i].transform;
            var hitSprite = blank.GetComponent<SpriteRenderer>();
            var texName = data.Key.Split('|')[1];
            // Ground and item textures are found by name, so a name absent from GroundItems or
            // ItemList makes Find return null and the next access throws.
            var texture = GroundItems.Find(g => g.Texture.name.Equals(texName)).Texture;
            var sprite = Sprite.Create(texture as Texture2D, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
            hitSprite.sprite = sprite;
            blank.name = blank.name.Split('|')[0] + "|" + texture.name;
            // An empty value means the cell has no item, so it keeps its two-part name.
            if (string.IsNullOrEmpty(data.Value))
            {
                continue;
            }
            // Rebuilds the item exactly as Update makes it, named "position|ground|item", placed
            // at the cell and then moved under Root.
            var obj = new GameObject($"{data.Key}|{data.Value}");
            obj.transform.parent = blank.transform;
            obj.transform.localPosition = Vector3.zero;
            obj.transform.localRotation = Quaternion.identity;
            obj.transform.localScale = Vector3.one * 0.6f;

            var sp = obj.AddComponent<SpriteRenderer>();
            var item = ItemList.Find(t => t.Texture.name.Equals(data.Value));
            var tex = item.Texture;
            var curSprite = Sprite.Create(tex as Texture2D, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f));
            sp.sprite = curSprite;
            sp.sortingOrder = 1;
            obj.transform.parent = Root;
            _objList.Add(obj);
            // The cell takes the three-part name so a later save writes it out unchanged.
            blank.name = obj.name;
        }
    }

    // delete config
    private void DeleteConfig()
    {
        // Removes the selected option's config, option k being _dropDownList[k-1], and rewrites
        // the file. It then clears the scene and rebuilds the list on the placeholder; DeleteBtn
        // is shown only when an option other than 0 is selected.
        var jsonConfig = File.ReadAllText(_dataFilePath);
        _saveData = JsonConvert.DeserializeObject<Dictionary<string, Dictionary<string, string>>>(jsonConfig);
        _saveData.Remove(_dropDownList[DropdownList.value - 1]);  // delete config
        var jsonStr = JsonConvert.SerializeObject(_saveData);
        if (File.Exists(_dataFilePath))
        {
            File.Delete(_dataFilePath);
        }
        File.Create(_dataFilePath).Close();
        File.WriteAllText(_dataFilePath, jsonStr);
        SceneReset(true);
        SetDropDown(0, true);
    }

    // create icons for right panel in creat window(new map)
    private void CreatWindowGroundIconList()
    {
        // One button per ground texture: clicking one greys it, whitens the rest and passes its
        // texture name to AdventureEditorCreatBlank.GroundName.
        _staffBtns = new List<GameObject>();
        foreach (var t in GroundItems)
        {
            var texture = t.Texture;
            var obj = Instantiate(AdventureEditorRightPanel.Instance.StaffBtn.gameObject);
            obj.SetActive(true);
            var parent = CreatWindowPanel_list;
            obj.transform.SetParent(parent.transform);
            obj.transform.localScale = Vector3.one;
            _staffBtns.Add(obj);
            var child = obj.transform.Find("Image");
            var image = child.GetComponent<Image>();
            var sprite = Sprite.Create(texture as Texture2D, new Rect(0, 0, texture.width, texture.height), new Vector2(0, 0));
            image.sprite = sprite;
            obj.GetComponent<Button>().onClick.AddListener(() =>
            {
                foreach (var item in _staffBtns)
                {
                    item.GetComponent<Image>().color = Color.white;
                }
                obj.GetComponent<Image>().color = Color.gray;
                AdventureEditorCreatBlank.Instance.GroundName = texture.name;
            });
            // Invoked inside the loop, so it runs once per icon, each time reselecting the first;
            // the net effect is the first ground as the default.
            _staffBtns[0].GetComponent<Button>().onClick.Invoke();
        }
    }

    // create a new map by creat window
    private void CreatNewMap()
    {
        // Empty fields default to 12; non-numeric text makes Int32.Parse throw.
        SizeX = string.IsNullOrEmpty(InputX.text) ? 12 : Int32.Parse(InputX.text);
        SizeY = string.IsNullOrEmpty(InputY.text) ? 12 : Int32.Parse(InputY.text);
        
        AdventureEditorCreatBlank.Instance.SizeX = SizeX;
        AdventureEditorCreatBlank.Instance.SizeY = SizeY;
        AdventureEditorCreatBlank.Instance.GoGrid();
        // Centres the camera the same way SetDataToScene does.
        var posX = (decimal) SizeX / 2;
        var posY = (decimal) SizeY / 2;
        MainCamera.transform.position = new Vector3((float) posX - 0.5f, (float) posY - 0.5f, -10);
    }
}
