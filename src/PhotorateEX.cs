/*
 * Holds the slideshow's state in two classes. clsConfig reads per-instance settings from an XML
 * file chosen by the first command-line argument, and writes each setting back as soon as it
 * changes. clsList builds the list of image folders and folder groups from tab-separated files
 * under .\files and from the subfolders of .\images. A caller picks a selection with Load_Init (or
 * Load), then steps through pictures with Next, which returns a path relative to the working
 * directory. Almost every clsList property reads the shared selection (_iType, _iItem), so
 * Load_Init must run before sItem, sFolder, sTitle or iSEQ are used. Edits to titles, order and
 * groups reach disk only through Folder_Save, Menu_Save, Menu_Add and Menu_Delete.
 */
using System;
using System.Linq;
using System.Text;
using System.IO;

using System.Windows.Forms;
using System.Xml;

namespace PhotorateEX {
    /// <summary>
    /// Exposes each setting as a property backed by a field. Reading returns the cached field,
    /// while every setter also writes the matching XML attribute and saves the file at once through
    /// setNodeAttr.
    /// </summary>
    public class clsConfig {

        /// <summary>
        /// Default path, relative to the working directory; it is also the template copied for a
        /// new per-instance file.
        /// </summary>
        private const string CS_Config = ".\\config.xml";

        /// <summary>
        /// XPath expressions that point to attributes; the // form matches the element anywhere in
        /// the document. setNodeAttr only changes attributes that already exist, so the file must
        /// already contain each one for a change to be stored.
        /// </summary>
        private const string CS_Config_time = "//slideshow//@time";
        private const string CS_Config_random = "//slideshow//@random";
        private const string CS_Config_type = "//picture//@type";
        private const string CS_Config_item = "//picture//@item";
        private const string CS_Config_display = "//location//@display";
        private const string CS_Config_position = "//location//@position";
        /// <summary>
        /// Matches a sleep attribute on any element; only the value "close" turns is_Close_at_sleep
        /// on.
        /// </summary>
        private const string CS_Config_sleep = "//@sleep";

        private const string CS_Left = "Left";

        private const string CS_Folder = "folder";
        private const string CS_Menu = "menu";

        private XmlDocument _xDoc;
        private XmlElement _xRoot;

        private string _sConfig = CS_Config;

        /// <summary>
        /// Defaults used when the file is missing, unreadable or lacks an attribute.
        /// </summary>
        private int _iTime = 7777;
        private string _sRandom = "1";
        private int _iType = 0;
        private string _sItem = "";
        private string _sDisplay = "";
        private string _sPosition = CS_Left;
        private bool _is_Close_at_sleep = false;

        /// <summary>
        /// paramConfig must run before Load so that the instance file name is known.
        /// </summary>
        public clsConfig() {

            _sConfig = paramConfig();

            Load();

        }

        /// <summary>
        /// Fills the cached fields from the file. Any exception during loading or parsing is
        /// swallowed, so fields read before the failure keep their file values and the rest keep
        /// their defaults. If the document never loads, _xRoot stays null and every later setter
        /// and Save does nothing.
        /// </summary>
        private void Load() {

            bool boo_Init = false;

            // A new instance file is made by copying the default file, but only when an argument
            // gave a different name and the default exists; the copy's values are then reset to
            // defaults below.
            if (!File.Exists(_sConfig) && _sConfig != CS_Config && File.Exists(CS_Config)) {
                File.Copy(CS_Config, _sConfig);
                boo_Init = true;
            }

            _xDoc = new XmlDocument();

            string v;

            try {

                _xDoc.Load(_sConfig);
                _xRoot = _xDoc.DocumentElement;

                if (_xRoot != null) {

                    if (boo_Init) {
                        // Each call saves the file again, so this block writes it up to six times.
                        setNodeAttr(_xRoot, CS_Config_time, "7777");
                        setNodeAttr(_xRoot, CS_Config_random, "1");
                        setNodeAttr(_xRoot, CS_Config_type, CS_Folder);
                        setNodeAttr(_xRoot, CS_Config_item, "");
                        setNodeAttr(_xRoot, CS_Config_display, "");
                        setNodeAttr(_xRoot, CS_Config_position, CS_Left);
                    }

                    v = getNodeAttr(_xRoot, CS_Config_sleep, "");

                    _is_Close_at_sleep = (v == "close");

                    v = getNodeAttr(_xRoot, CS_Config_time, "7777");

                    if (v != "") {
                        // A non-numeric value throws here, and the outer catch then skips every
                        // setting read after it.
                        _iTime = int.Parse(v);
                    }

                    _sRandom = getNodeAttr(_xRoot, CS_Config_random, "1");

                    v = getNodeAttr(_xRoot, CS_Config_type, CS_Folder);

                    // Any value other than "menu" leaves _iType at 0 (folder mode).
                    if (v == CS_Menu) {
                        _iType = 1;
                    }

                    _sItem = getNodeAttr(_xRoot, CS_Config_item, "");
                    _sDisplay = getNodeAttr(_xRoot, CS_Config_display, "");
                    _sPosition = getNodeAttr(_xRoot, CS_Config_position, CS_Left);
                }
            } catch (Exception) {
            } 
        }

        /// <summary>
        /// Builds the settings path from the first real command-line argument; element 0 of
        /// GetCommandLineArgs is the program itself. For the argument "tv" the path is
        /// .\config_tv.xml; with no argument, or an empty one, it is .\config.xml.
        /// </summary>
        private string paramConfig() {
            string v = ".\\config";

            string[] aryCmd = Environment.GetCommandLineArgs();

            if (1 < aryCmd.Length) {
                if (aryCmd[1] != "") {
                    v = v + "_" + aryCmd[1];
                }
            }

            v = v + ".xml";

            return v;
        }

        /// <summary>
        /// Returns the attribute's text, or sValue unchanged in three cases: the node is absent,
        /// xRoot is null, or the XPath selects something that is not an attribute (the cast fails
        /// and the catch falls through).
        /// </summary>
        public string getNodeAttr(XmlElement xRoot, string sName, string sValue) {

            try {
                XmlAttribute xAttr = (XmlAttribute)xRoot.SelectSingleNode(sName);
                if (xAttr != null) {
                    sValue = xAttr.Value;
                }
            } catch (Exception) {

            }

            return sValue;

        }

        /// <summary>
        /// Writes only attributes that already exist, and saves the whole document after each
        /// single change; a missing attribute is neither created nor saved.
        /// </summary>
        public void setNodeAttr(XmlElement xRoot, string sName, string sValue) {
            if (xRoot != null) {
                try {
                    XmlAttribute xAttr = (XmlAttribute)xRoot.SelectSingleNode(sName);
                    if (xAttr != null) {
                        xAttr.Value = sValue;
                        _xDoc.Save(_sConfig);
                    }
                } catch (Exception) {

                }
            }
        }



        /// <summary>
        /// Stored as "close" when true and as an empty value when false.
        /// </summary>
        public bool is_Close_at_sleep {
            get {
                return _is_Close_at_sleep;
            }
            set {
                _is_Close_at_sleep = value;

                string sValue = "";

                if (_is_Close_at_sleep) {
                    sValue = "close";
                }

                setNodeAttr(_xRoot, CS_Config_sleep, sValue);
            }
        }
        public int iTime {
            get {
                return _iTime;
            }
            set {
                _iTime = value;
                setNodeAttr(_xRoot, CS_Config_time, _iTime.ToString());
            }
        }

        public string sRandom {
            get {
                return _sRandom;
            }
            set {
                _sRandom = value;
                setNodeAttr(_xRoot, CS_Config_random, _sRandom);
            }
        }

        /// <summary>
        /// 1 is written as "menu" and every other value as "folder", which matches how Load reads
        /// it back.
        /// </summary>
        public int iType {
            get {
                return _iType;
            }
            set {

                string sValue = "";

                _iType = value;

                if (_iType == 1) {
                    sValue = CS_Menu;
                } else {
                    sValue = CS_Folder;
                }

                setNodeAttr(_xRoot, CS_Config_type, sValue);

            }
        }
        public string sItem {
            get {
                return _sItem;
            }
            set {
                _sItem = value;
                setNodeAttr(_xRoot, CS_Config_item, _sItem);
            }
        }

        public string sDisplay {
            get {
                return _sDisplay;
            }
            set {
                _sDisplay = value;
                setNodeAttr(_xRoot, CS_Config_display, _sDisplay);
            }
        }

        public string sPosition {
            get {
                return _sPosition;
            }
            set {
                _sPosition = value;
                setNodeAttr(_xRoot, CS_Config_position, _sPosition);
            }
        }

        /// <summary>
        /// Rewrites the current document to the instance file; nothing happens if the file never
        /// loaded.
        /// </summary>
        public void Save() {
            if (_xRoot != null) {
                _xDoc.Save(_sConfig);
            }
        }

    }

    /// <summary>
    /// Keeps two catalogues, single folders (_aryFolder) and named groups of folders (_aryMenu),
    /// plus the picture list of the current selection. The selection is the pair _iType (0 folder,
    /// 1 group) and _iItem, an index into the matching array. Most properties index that array
    /// directly, so _iItem must be valid before they are used.
    /// </summary>
    public class clsList {

        /// <summary>
        /// One picture of the current list: its folder name under .\images and its file name.
        /// </summary>
        private struct ST_List {
            public string sFolder;
            public string sFile;
        }
        /// <summary>
        /// Shared by folders and groups; for a group, sFolder holds several folder names joined by
        /// '|'.
        /// </summary>
        private struct ST_Menu {
            public string sTitle;
            public int iWidth;
            public int iHeight;
            public string sFolder;
        }

        private const string CS_Images = ".\\images\\";
        private const string CS_Files = ".\\files\\";
        /// <summary>
        /// Extensions are compared after lowercasing, so .JPG counts as well.
        /// </summary>
        private const string CS_EXT = ".jpg,.jpeg,.png,.gif,.bmp,.webp,.avif";

        private ST_Menu[] _aryMenu;
        private ST_Menu[] _aryFolder;
        /// <summary>
        /// _aryList is the loaded picture list; _aryRND maps a shuffled position to an index in
        /// _aryList.
        /// </summary>
        private ST_List[] _aryList;
        private int[] _aryRND;

        /// <summary>
        /// _iCNT is the number of pictures loaded. _idx is the current position, either directly in
        /// _aryList or, in random mode, in _aryRND.
        /// </summary>
        private int _iCNT = 0;
        private int _idx = 0;

        private int _iType_Init = 0;
        private int _iItem_Init = 0;
        private int _iType = 0;
        private int _iItem = -1;
        /// <summary>
        /// Last index among the folders that came from folder.txt; Folder_Save writes only entries
        /// 0 to this index.
        /// </summary>
        private int _iSEQ_Max = 0;
        private int _iWidth = 1080;
        private int _iHeight = 1920;

        /// <summary>
        /// 1 shows pictures in shuffled order, 0 in file order.
        /// </summary>
        private int _iMode = 1;

        /// <summary>
        /// Reads folder.txt and then menu.txt; both must exist under .\files, otherwise
        /// StreamReader throws out of the constructor. Groups are read only when at least one
        /// folder was found, because each group takes its size from its folders.
        /// </summary>
        public clsList() {

            Array.Resize(ref _aryFolder, 0);
            Array.Resize(ref _aryMenu, 0);
            Array.Resize(ref _aryList, 0);
            Array.Resize(ref _aryRND, 0);

            Init_Folder();

            if (_aryFolder.Length != 0) {
                Init_Menu();
            }
        }

        /// <summary>
        /// Builds _aryFolder in two passes: first the folders listed in folder.txt, in file order,
        /// then every other subfolder of .\images. In both passes a folder is kept only if its top
        /// level holds at least one file with a listed image extension.
        /// </summary>
        private void Init_Folder() {

            int idx = 0;

            // Tab-bounded list of lowercased folder names already taken. The second pass tests
            // membership with IndexOf on "\t" + name + "\t", so a name never matches part of a
            // longer name, and a case difference does not add a folder twice.
            string sList = "\t" ;

            string[] ary_EXT = CS_EXT.Split(',');


            using (StreamReader inputFile = new StreamReader(CS_Files + "folder.txt", Encoding.GetEncoding("UTF-8"))) {

                if (inputFile.Peek() >= 0) {
                    // The first line is a column header and is skipped.
                    string str_Val = inputFile.ReadLine();  // header

                    while(inputFile.Peek() >= 0) {

                        str_Val = inputFile.ReadLine();

                        if (str_Val != "") {

                            // Columns are folder, title, width and height; a missing title falls
                            // back to the folder name, and a missing or non-numeric width or height
                            // to 1080 or 1920 through the catch blocks below.
                            string[] ary_Val = str_Val.Split('\t');

                            if (Directory.Exists(CS_Images + ary_Val[0])) {
                                if (Directory.GetFiles(CS_Images + ary_Val[0], "*", SearchOption.TopDirectoryOnly).Where(file => ary_EXT.Contains(Path.GetExtension(file).ToLower())).ToArray().Length != 0) {

                                    sList = sList + ary_Val[0].ToLower() + "\t";

                                    Array.Resize(ref _aryFolder, idx + 1);

                                    _aryFolder[idx].sFolder = ary_Val[0];
                                    _aryFolder[idx].sTitle = (ary_Val.Length > 1) ? ary_Val[1] : ary_Val[0];

                                    try {
                                        _aryFolder[idx].iWidth = int.Parse(ary_Val[2]);
                                    } catch (Exception) {
                                        _aryFolder[idx].iWidth = 1080;

                                    }

                                    try {
                                        _aryFolder[idx].iHeight = int.Parse(ary_Val[3]);
                                    } catch (Exception) {
                                        _aryFolder[idx].iHeight = 1920;
                                    }

                                    idx++;
                                }
                            }


                        }
                    }
                }
            }

            // For example, three usable listed folders give 2; with none it is -1, so Folder_Save
            // writes only the header.
            _iSEQ_Max = idx - 1;

            // Folders not named in folder.txt get their own name as title and the default size.
            string[] ary_Folder = Directory.GetDirectories(CS_Images, "*", SearchOption.TopDirectoryOnly);

            for (int i = 0; ary_Folder.Length > i; i++) {

                string sFolder = Path.GetFileName(ary_Folder[i]);

                if (0 > sList.IndexOf("\t" + sFolder.ToLower() + "\t")) {
                    if (Directory.GetFiles(CS_Images + sFolder, "*", SearchOption.TopDirectoryOnly).Where(file => ary_EXT.Contains(Path.GetExtension(file).ToLower())).ToArray().Length != 0) {

                        Array.Resize(ref _aryFolder, idx + 1);

                        _aryFolder[idx].sFolder = sFolder;
                        _aryFolder[idx].sTitle = sFolder;
                        _aryFolder[idx].iWidth = 1080;
                        _aryFolder[idx].iHeight = 1920;

                        idx++;
                    }
                }
            }

            Array.Resize(ref ary_Folder, 0);

            Array.Resize(ref ary_EXT, 0);

        }

        /// <summary>
        /// Reads groups from menu.txt, one per line: a title, a tab, then folder names joined by
        /// '|'. A group is kept only if at least one of its names exactly matches a loaded folder
        /// (case sensitive). Unknown names stay in sFolder but add nothing to the size.
        /// </summary>
        private void Init_Menu() {

            using (StreamReader inputFile = new StreamReader(CS_Files + "menu.txt", Encoding.GetEncoding("UTF-8"))) {

                if (inputFile.Peek() >= 0) {

                    int idx = 0;

                    string str_Val = inputFile.ReadLine(); // header

                    while (inputFile.Peek() >= 0) {

                        str_Val = inputFile.ReadLine();

                        if (str_Val != "") {

                            string[] ary_Val = str_Val.Split('\t');


                            float fW = 0;

                            int iW = 0;
                            int iH = 0;

                            int iMax_W = 0;

                            string[] ary_Folder = ((ary_Val.Length > 1) ? ary_Val[1] : "").Split('|');

                            for (int i = 0; ary_Folder.Length > i; i++) {

                                for (int j = 0; _aryFolder.Length > j; j++) {

                                    // break stops at the first loaded folder with this name.
                                    if (ary_Folder[i] == _aryFolder[j].sFolder) {

                                        // The group's size comes from the member with the widest
                                        // ratio (width over height), and iMax_W is the largest
                                        // width among the members that raised the ratio. Example:
                                        // members 2000x1000 (ratio 2.0) then 1500x500 (ratio 3.0)
                                        // give iW 1500, iH 500 and iMax_W 2000. The group is then
                                        // 1500 wide and 500*2000/1500 = 666 high.
                                        float fVal = (float)_aryFolder[j].iWidth / _aryFolder[j].iHeight;

                                        if (fVal > fW) {

                                            iW = _aryFolder[j].iWidth;
                                            iH = _aryFolder[j].iHeight;

                                            fW = fVal;

                                            if (iW > iMax_W) {
                                                iMax_W = iW;
                                            }

                                        }

                                        break;
                                    }
                                }

                            }

                            Array.Resize(ref ary_Folder, 0);

                            // fW stays 0 when no member matched, so the group is dropped.
                            if (fW > 0) {

                                Array.Resize(ref _aryMenu, idx + 1);

                                _aryMenu[idx].sTitle = ary_Val[0];
                                _aryMenu[idx].sFolder = ary_Val[1];

                                _aryMenu[idx].iHeight = (int)(iH * ((float)iMax_W / iW));
                                _aryMenu[idx].iWidth = iW;

                                idx++;
                            }

                            Array.Resize(ref ary_Val, 0);

                        }
                    }
                }

            }

        }

        /// <summary>
        /// Selects by name, lowercased on both sides. For type 1 it searches group titles; if none
        /// matches it falls back to the first group, and if there are no groups it switches to type
        /// 0. For type 0 it searches folder names and falls back to the first folder. Any other
        /// iType matches nothing, so no list is loaded.
        /// </summary>
        public void Load_Init(int iType, string sItem) {

            sItem = sItem.ToLower();

            _iItem = -1;

            if (iType == 1) {
                _iType = 1;

                for (int i = 0; _aryMenu.Length > i;i++) {
                    if (sItem == _aryMenu[i].sTitle.ToLower()) {
                        _iItem = i;
                        break;
                    }
                }

                if (0 > _iItem) {

                    if (_aryMenu.Length != 0) {
                        _iItem = 0;
                    } else {
                        iType = 0;
                    }
                }
            }

            if ( iType == 0 ) {

                _iType = 0;

                for (int i = 0; _aryFolder.Length > i; i++) {

                    if (sItem == _aryFolder[i].sFolder.ToLower()) {
                        _iItem = i;
                        break;
                    }
                }

                if (0 > _iItem) {
                    if (_aryFolder.Length != 0) {
                        _iItem = 0;

                    }
                }

            }

            if (_iItem >= 0) {
                Load(_iType, _iItem);
            }

            // Records the resolved selection in _iType_Init and _iItem_Init.
            _iType_Init = _iType;
            _iItem_Init = _iItem;

        }

        /// <summary>
        /// A negative iItem reloads the current selection, which rebuilds the list and shuffles it
        /// again; iType and iItem are not range-checked here.
        /// </summary>
        public void Load(int iType, int iItem) {

            if (0 > iItem) {
                iType = _iType;
                iItem = _iItem;
            }

            if (iItem >= 0) {
                _iType = iType;
                _iItem = iItem;

                if (_iType == 1) {
                    Load_Menu(_iItem);
                } else {
                    Load_Folder(_iItem);
                }
            }
        }

        private void Load_Menu(int iItem) {
            _iWidth = _aryMenu[iItem].iWidth;
            _iHeight = _aryMenu[iItem].iHeight;

            Load_Data(_aryMenu[iItem].sFolder);
        }

        private void Load_Folder(int iItem) {

            _iWidth = _aryFolder[iItem].iWidth;
            _iHeight = _aryFolder[iItem].iHeight;

            Load_Data(_aryFolder[iItem].sFolder);

        }

        /// <summary>
        /// Rebuilds the picture list from a '|'-joined folder string: folders in the given order,
        /// files sorted within each, then a shuffle. The position resets to 0. Empty names and
        /// missing folders are skipped, so the added trailing '|' yields only an ignored empty
        /// entry.
        /// </summary>
        private void Load_Data(string sValue) {

            _iCNT = 0;
            _idx = 0;

            Array.Resize(ref _aryList, 0);
            Array.Resize(ref _aryRND, 0);

            sValue = sValue + "|";

            string[] ary_Folder = sValue.Split('|');
            string[] ary_EXT = CS_EXT.Split(',');

            for (int i = 0; ary_Folder.Length > i; i++) {

                if (ary_Folder[i] != "") {

                    string sFolder = CS_Images + ary_Folder[i];

                    if (Directory.Exists(sFolder)) {

                        string[] ary_File = Directory.GetFiles(sFolder, "*.*", SearchOption.TopDirectoryOnly).Where(file => ary_EXT.Contains(Path.GetExtension(file).ToLower())).ToArray();

                        // Sorted by full path, which within one folder orders the files by name.
                        Array.Sort(ary_File);

                        // Grows the list once per folder, then fills it from the old end onward.
                        Array.Resize(ref _aryList, _iCNT + ary_File.Length);

                        for (int j = 0; ary_File.Length > j; j++) {

                            _aryList[_iCNT].sFolder = ary_Folder[i];
                            _aryList[_iCNT].sFile = Path.GetFileName(ary_File[j]);

                            _iCNT++;
                        }
                    }

                }
            }

            Array.Resize(ref ary_Folder, 0);
            Array.Resize(ref ary_EXT, 0);

            // A fresh array of zeros; when there are no pictures, Random is skipped.
            this._aryRND = new int[_iCNT];

            if (_iCNT > 0) {
                Random();
            }
        }

        /// <summary>
        /// Fills _aryRND from two permutations p and q drawn by setRND. Each entry becomes p(q(i)),
        /// which is itself a permutation of 0.._iCNT-1, so each picture appears exactly once per
        /// pass. Example with p = 2,0,1 and q = 0,2,1: the entries are p(0)=2, p(2)=1, p(1)=0.
        /// </summary>
        public void Random() {
            string v = setRND(_iCNT);

            if (v != "") {

                int[] ary_First = new int[_iCNT];

                string[] ary = v.Split('\t');

                int idx = 0;

                for (idx = 0; _iCNT > idx; idx++) {
                    ary_First[idx] = int.Parse(ary[idx]);
                }

                v = this.setRND(_iCNT);

                if (v != "") {
                    ary = v.Split('\t');
                    for (idx = 0; _iCNT > idx; idx++) {
                        _aryRND[idx] = ary_First[int.Parse(ary[idx])];
                    }
                }

            }
        }

        /// <summary>
        /// Draws a random permutation of 0..iCNT-1 by retrying any number already drawn. Membership
        /// is tested on the tab-joined string, padded with tabs so that "1" never matches inside
        /// "12". For iCNT 3 a result might be "2\t0\t1"; for 0 it is empty.
        /// </summary>
        private string setRND(int iCNT) {

            string sRND = "";

            // DoEvents lets the window process pending messages during a long draw.
            Application.DoEvents();

            Random rand = new Random();

            int i = 0;

            while (iCNT > i) {

                Application.DoEvents();

                int j = rand.Next(iCNT);

                if (0 > (sRND + "\t").IndexOf("\t" + j.ToString() + "\t")) {
                    sRND = sRND + "\t" + j.ToString();
                    i++;
                }
            }

            // Removes the leading tab added before the first number.
            if (sRND != "") {
                sRND = sRND.Substring(1);
            }

            return sRND;
        }

        /// <summary>
        /// 0 keeps the value; any other value becomes 1.
        /// </summary>
        public int iMode {
            get {
                return _iMode;
            }
            set {
                if (value == 0) {
                    _iMode = value;
                } else {
                    _iMode = 1;
                }
            }
        }

        public bool is_RND {
            get {
                return (_iMode == 1);
            }
            set {
                if (value) {
                    _iMode = 1;
                } else {
                    _iMode = 0;
                }
            }
        }

        public int iType {
            get {
                return _iType;
            }
        }

        /// <summary>
        /// Returns the folder name in folder mode and the group title in group mode, the same key
        /// Load_Init accepts.
        /// </summary>
        public string sItem {
            get {
                string sValue = "";

                if (_iType == 0) {
                    sValue = _aryFolder[_iItem].sFolder;
                } else {
                    sValue = _aryMenu[_iItem].sTitle;
                }

                return sValue;
            }
        }

        /// <summary>
        /// In random mode _idx is a position in the shuffle, and _aryRND turns it into a list
        /// index. The path is relative to the working directory, for example .\images\cats\a.jpg.
        /// </summary>
        public string getFile_path() {

            int idx = _idx;

            if (_iMode == 1) {
                idx = _aryRND[_idx];
            }

            return CS_Images + _aryList[idx].sFolder + "\\" + _aryList[idx].sFile;
        }

        /// <summary>
        /// Moves by j and wraps only at the ends: a step back from 0 lands on the last picture, and
        /// any step past the end lands on 0, not on the remainder. With 5 pictures and _idx 4,
        /// Next(1) and Next(3) both give 0.
        /// </summary>
        public string Next(int j) {

            if (_iCNT > 0) {

                _idx = _idx + j;

                if (0 > _idx) {
                    _idx = _iCNT - 1;
                }

                if (_idx >= _iCNT) {
                    _idx = 0;
                }

            }
            return getFile_path();
        }

        /// <summary>
        /// The getter returns the size taken at the last Load. The setter changes only the current
        /// folder's entry and is ignored in group mode, so a new value is returned after the next
        /// Load and saved by Folder_Save.
        /// </summary>
        public int iWidth {
            get {
                return _iWidth;
            }
            set {
                
                if (_iType == 0) {
                    _aryFolder[_iItem].iWidth = value;
                }
            }
        }

        public int iHeight {
            get {
                return _iHeight;
            }
            set {

                if (_iType == 0) {
                    _aryFolder[_iItem].iHeight = value;
                }

            }
        }

        /// <summary>
        /// Equals _iCNT after Load_Data.
        /// </summary>
        public int iCount {
            get {
                return _aryList.Length;
            }
        }

        public int iIndex {
            get {
                return _idx;
            }
            set {
                _idx = value;
            }
        }

        public int Menu_Count {
            get {
                    return _aryMenu.Length;
            }

        }

        public string getMenu_Title(int idx) {
            return _aryMenu [idx].sTitle;
        }

        public string getMenu_Folder(int idx) {
            return _aryMenu[idx].sFolder;
        }

        public int Folder_Count {
            get {
                return _aryFolder.Length;
            }

        }

        public string getFolder_Title(int idx) {
            return _aryFolder[idx].sTitle;
        }

        public string getFolder_Folder(int idx) {
            return _aryFolder[idx].sFolder;
        }

        /// <summary>
        /// Only a group can change its folder list; the setter is ignored in folder mode.
        /// </summary>
        public string sFolder {
            get {

                string sValue = "";

                if (_iType == 1) {
                    sValue = _aryMenu[_iItem].sFolder;
                } else {
                    sValue = _aryFolder[_iItem].sFolder;
                }
                return sValue;
            }
            set {
                if (_iType == 1) {
                    _aryMenu[_iItem].sFolder = value;
                }
            }
        }

        public string sTitle {
            get {

                string sValue = "";

                if (_iType == 1) {
                    sValue = _aryMenu[_iItem].sTitle;
                } else {
                    sValue = _aryFolder[_iItem].sTitle;
                }

                return sValue;
            }
            set {
                if (_iType == 1) {
                    _aryMenu[_iItem].sTitle = value;
                } else {
                    _aryFolder[_iItem].sTitle = value;
                }
            }
        }

        /// <summary>
        /// The setter moves the current entry to position value, shifts the entries in between by
        /// one, and keeps the moved entry selected. Example: A,B,C,D with B selected, set to 3,
        /// gives A,C,D,B with _iItem 3. An equal, negative or too-large value changes nothing.
        /// </summary>
        public int iSEQ {
            get {
                return _iItem;
            }
            set {
                
                int iSEQ = value;
            
            
                if (_iItem != iSEQ && 0 <= iSEQ) {
                
                    int idx;
                
                    ST_Menu stMenu;
                
                    if ( _iType == 1 ) {
                        if (iSEQ >= _aryMenu.Length) {
                            return;
                        }
                    
                    
                        stMenu = _aryMenu[_iItem];
                        if (iSEQ > _iItem) {
                            for (idx = _iItem; iSEQ > idx; idx++) {
                                _aryMenu[idx] = _aryMenu[idx+1];
                            }
                        } else {
                            for (idx = _iItem; idx > iSEQ; idx--) {
                                _aryMenu[idx] = _aryMenu[idx-1];
                            }
                        }
                        
                        _aryMenu[iSEQ] = stMenu;
                    
                    } else {

                        if (iSEQ >= _aryFolder.Length) {
                            return;
                        }
                    
                        stMenu = _aryFolder[_iItem];
                        if (iSEQ > _iItem) {
                            for (idx = _iItem; iSEQ > idx; idx++) {
                                _aryFolder[idx] = _aryFolder[idx+1];
                            }
                        } else {
                            for (idx = _iItem; idx > iSEQ; idx--) {
                                _aryFolder[idx] = _aryFolder[idx-1];
                            }
                        }
                        
                        _aryFolder[iSEQ] = stMenu;
                    
                    
                    }
                    
                    
                    
                    _iItem = value;
                
                }
            
            }

        }

        /// <summary>
        /// In group mode this is the last group index. In folder mode it is the last index
        /// Folder_Save writes, which the caller can raise to include folders found only on disk.
        /// </summary>
        public int iSEQ_Max {
            get {
                int iSEQ = 0;
                if (_iType == 1) {
                    iSEQ = _aryMenu.Length - 1;
                } else {
                    iSEQ = _iSEQ_Max;
                }
                return iSEQ;
            }
            set {
                if (_iType == 0) {
                    _iSEQ_Max = value;
                }
            }
        }

        /// <summary>
        /// Rewrites folder.txt with a header and entries 0 to _iSEQ_Max, in their current order.
        /// </summary>
        public void Folder_Save() {

            using (StreamWriter sw = new StreamWriter(CS_Files + "folder.txt", false, Encoding.UTF8)) {
                sw.WriteLine("Folder\tTitle\tWidth\tHeight");

                for (int i = 0; _iSEQ_Max >= i; i++) {
                    string str_Val = _aryFolder[i].sFolder+"\t" + _aryFolder[i].sTitle + "\t"+_aryFolder[i].iWidth.ToString() + "\t" + _aryFolder[i].iHeight.ToString();

                    sw.WriteLine(str_Val);
                }

            }
        }

        /// <summary>
        /// Rewrites menu.txt with a header and every group; sizes are not stored, since Init_Menu
        /// derives them on load.
        /// </summary>
        public void Menu_Save() {
            using (StreamWriter sw = new StreamWriter(CS_Files + "menu.txt", false, Encoding.UTF8)) {
                sw.WriteLine("Title\tFolder");

                for (int i = 0; _aryMenu.Length > i; i++) {
                    string str_Val = _aryMenu[i].sTitle + "\t" + _aryMenu[i].sFolder;

                    sw.WriteLine(str_Val);
                }

            }

        }

        /// <summary>
        /// Inserts a group at iSEQ (0 to the old count), shifts later groups down one, and saves
        /// menu.txt. Its width and height stay 0 until Init_Menu next reads menu.txt.
        /// </summary>
        public void Menu_Add( string sTitle, int iSEQ, string sFolder ) {
        
            int i = _aryMenu.Length;
        
            Array.Resize(ref _aryMenu, i + 1);

            i = _aryMenu.Length - 1;
            for (; i > iSEQ; i--) {
                _aryMenu[i] = _aryMenu[i - 1];
            }
        
            _aryMenu[iSEQ].sTitle = sTitle;
        
            _aryMenu[iSEQ].sFolder = sFolder;
        
            this.Menu_Save();
            
        }

        /// <summary>
        /// Removes the group at iSEQ by shifting later groups up and shrinking the array, then
        /// saves menu.txt.
        /// </summary>
        public void Menu_Delete(int iSEQ) {
            
            int iLen = _aryMenu.Length;
            
            for (int i = iSEQ; iLen-1 > i; i++) {
                _aryMenu[i] = _aryMenu[i+1];
            }
            
            Array.Resize(ref _aryMenu, iLen - 1);
            
            this.Menu_Save();
        
        }

    }
}
