/*
 * Builds a menu tree from a semicolon-separated file, where each row's first field is a dotted
 * numeric index such as "2.5" giving its path from the root. All instances share one static root
 * and one static current page. Constructing with true makes the new object that root and clears
 * the current page, so it must happen before init. init reads each matching file, skips its header
 * line and passes every row to the root's Add, which finds the parent from all but the last index
 * segment and stores the row under the last segment's number. Problems are appended as text to
 * errMsg instead of being thrown.
 */
namespace Neo.ApplicationFramework.Generated
{
    using System;
    using System.IO;
    using System.Collections.Generic;
    using System.Linq;
    using Strukturix;

    public class rowObject
    {
        /// <summary>
        /// Children keyed by the last segment of their index, so row "2.5" sits under key 5 of the
        /// node for "2".
        /// </summary>
        public Dictionary<int,rowObject> subRowObject = new Dictionary<int, rowObject>();
        
        /// <summary>
        /// Filled by init, Add, checkIndex and returnParentRowObject. init clears it, and errors
        /// raised inside Add land on the root instance.
        /// </summary>
        public string errMsg;

        /// <summary>
        /// With false, no field is set and the shared root stays as it was.
        /// </summary>
        public rowObject(bool ny)
        {
            if (ny)
            {
                Index = "mainIndex";
                Scroll = 0;
                rowObject.currPage = null;
                rowObject.mainRowObject = this;
            }
        }

        /// <summary>
        /// Falls back to the root when no page has been set, so the root acts as the first page.
        /// </summary>
        public rowObject getCurrPage()
        {
            if (rowObject.currPage != null)
                return rowObject.currPage;
            else
                return rowObject.mainRowObject;
        }

        public void setCurrPage(rowObject CurrPage)
        {
            rowObject.currPage = CurrPage;
        }

        /// <summary>
        /// The sentinel "Empty" yields a node with only Index set. Any other row needs at least 16
        /// fields, else indexing throws, which Add catches and reports.
        /// </summary>
        public rowObject(string row)
        {
            if (row != "Empty")
            {
                string[] s = row.Split(new char[] { ';' });
                this.Index = s[0];
                this.Typ = s[1];
                this.TagLarm = s[2];
                this.TagDrift = s[3];
                this.TagHand = s[4];
                this.Text = s[5];
                this.Tag1 = s[6];
                this.Enhet1 = s[7];
                this.Format1 = s[8];
                this.Typ1 = s[9];
                this.Tag2 = s[10];
                this.Enhet2 = s[11];
                this.Format2 = s[12];
                this.Typ2 = s[13];
                this.Knapp = s[14];
                this.Behorighet = s[15];
                Scroll = 0;
            }
            else
                this.Index = "Empty";
        }

        public string Index { get; set; }

        public string Typ { get; set; }

        public string TagLarm { get; set; }

        public string TagDrift { get; set; }

        public string TagHand { get; set; }

        public string Text { get; set; }

        public string Tag1 { get; set; }

        public string Enhet1 { get; set; }

        public string Format1 { get; set; }

        public string Typ1 { get; set; }

        public string Tag2 { get; set; }

        public string Enhet2 { get; set; }

        public string Format2 { get; set; }

        public string Typ2 { get; set; }

        public string Knapp { get; set; }

        public string Behorighet { get; set; }

        public int Scroll { get; set; }

        public bool subRowObjectExists(int index)
        {
            return subRowObject.ContainsKey(index);
        }

        /// <summary>
        /// Every dot-separated segment must be all digits, so "1.a" fails and appends an error. An
        /// empty segment passes, since All is true for an empty string.
        /// </summary>
        private bool checkIndex(string Index)
        {
            foreach (string s in Index.Split(new char[] { '.' }))
            {
                if (!s.All(char.IsDigit))
                {
                    this.errMsg += "[" + Index + "] Felaktigt index\r\n";
                    return false;
                }
            }


            return true;
        }

        /// <summary>
        /// Highest child key, e.g. 7 for keys {1, 3, 7}, or 0 when there are no children.
        /// </summary>
        public int subRowObjectLast()
        {
            if (subRowObject.Keys.Count > 0)
                return subRowObject.Keys.Max();
            return 0;
        }

        private string getIndexFromRow(string row)
        {
            return row.Split(new char[] { ';' })[0];
        }

        /// <summary>
        /// On failure value ends as 1, not 0, and false is returned.
        /// </summary>
        static bool StringToInt(object parameter, out int value)
        {
            value = 0;

            try
            {
                value = Convert.ToInt32(parameter);
                return true;
            }
            catch
            {
                value = 1;
                return false;
            }
        }

        /// <summary>
        /// The last segment is converted before checkIndex runs, so a non-numeric last segment
        /// throws and is reported by the catch, while checkIndex reports bad earlier segments. A
        /// row with an index already present replaces the earlier node along with its children.
        /// </summary>
        private void Add(string row)
        {
            string index = getIndexFromRow(row);
            try
            {
                string last = index.Split(new char[] { '.' }).Last();
                int lastInt = Convert.ToInt32(last);

                if (checkIndex(index))
                {

                    returnParentRowObject(index).subRowObject[lastInt] = new rowObject(row);
                }
            }
            catch (Exception e)
            {
                errMsg += "[" + index + "] Fel vid inläsning av meny.csv\r\n" + e.Message + "\r\n";
            }
        }

        /// <summary>
        /// Unlike the parent lookup, this walks every segment and returns a fresh "Empty" node
        /// instead of null when a step is missing. A non-numeric segment throws.
        /// </summary>
        private rowObject returnRowObject(string Index)
        {
            rowObject found = mainRowObject;

            string[] s = Index.Split(new char[] { '.' });

            for (int n = 0; n < s.Length; n++)
            {
                if (found.subRowObject.ContainsKey(Convert.ToInt32(s[n])))
                    found = found.subRowObject[Convert.ToInt32(s[n])];
                else
                    return new rowObject("Empty");
            }

            return found;
        }

        public rowObject returnParentRowObject()
        {
            return returnParentRowObject(this.Index);
        }

        /// <summary>
        /// Walks all segments but the last from the root: for "2.5.1" it follows key 2, then key 5.
        /// If a step is missing it appends an error and returns the deepest node reached, so the
        /// row lands under that node. A single-segment index returns the root.
        /// </summary>
        public rowObject returnParentRowObject(string Index)
        {
            rowObject found = mainRowObject;
            string[] s = Index.Split(new char[] { '.' });

            for (int n = 1; n < s.Length; n++)
            {
                if (found.subRowObjectExists(Convert.ToInt32(s[n-1])))
                        found = found.subRowObject[Convert.ToInt32(s[n - 1])];
                    else
                    {
                        errMsg += "[" + Index + "] Felaktigt index\r\n";
                        break;
                    }
            }

            return found;
        }

        public rowObject returnMainRowObject()
        {
            return mainRowObject;
        }

        /// <summary>
        /// Static, so every rowObject sees the same tree and the same current page.
        /// </summary>
        private static rowObject mainRowObject;
        private static rowObject currPage;

        public rowObject(string Index, string Typ, string TagLarm, string TagDrift, string TagHand, string Text, string Tag1, string Enhet1,
            string Format1, string Typ1, string Tag2, string Enhet2, string Format2, string Typ2, string Knapp, string Behorighet)
        {
            this.Index = Index;
            this.Typ = Typ;
            this.TagLarm = TagLarm;
            this.TagDrift = TagDrift;
            this.TagHand = TagHand;
            this.Text = Text;
            this.Tag1 = Tag1;
            this.Enhet1 = Enhet1;
            this.Format1 = Format1;
            this.Typ1 = Typ1;
            this.Tag2 = Tag2;
            this.Enhet2 = Enhet2;
            this.Format2 = Format2;
            this.Typ2 = Typ2;
            this.Knapp = Knapp;
            this.Behorighet = Behorighet;
            Scroll = 0;
        }

        public string init(bool obo, string file)
        {
            // TickCount counts milliseconds since system start, so the about form shows only
            // within the first 30 seconds.
            if (System.Environment.TickCount > 0 && System.Environment.TickCount < 30000)
            {
                frmAbout formObj = new frmAbout(obo);
                formObj.Show();
            }
            // The name is used as a GetFiles search pattern, so wildcards can match several files,
            // and each is read in turn.
            if(file == null)
                file = "meny.csv";
             
            // Only the message buffer is reset here. Nodes from earlier calls stay, and rows with
            // the same index overwrite them.
            errMsg = "";

            string projectFilePath = "Project Files" + Path.DirectorySeparatorChar;
            // Windows CE uses an absolute path; elsewhere the folder is relative to the working
            // directory.
            if (System.Environment.OSVersion.Platform == System.PlatformID.WinCE)
            {
                projectFilePath = @"\FlashDrive\Project\Project files\";
            }


            DirectoryInfo di = new DirectoryInfo(projectFilePath);
            if (di.Exists)
            {
                FileInfo[] filesInfo = di.GetFiles(file);

                foreach (var item in filesInfo)
                {
                    
                    string fileName = projectFilePath + item.Name;

                    if (File.Exists(fileName))
                    {
                        using (StreamReader sr = new StreamReader(fileName))
                        {
                            // The first line of each file is a header and is discarded.
                            sr.ReadLine();
                            while (!sr.EndOfStream)
                            {
                                // Rows always go to the shared root, not to this instance.
                                mainRowObject.Add(sr.ReadLine());
                            }
                            sr.Close();
                        }
                    }
                    else
                        errMsg += "Filen " + item.Name + " (" + file + ") hittades inte.\r\n";
                }
            }
            else
                errMsg += "Mappen " + projectFilePath + " hittades inte.\r\n";

            return errMsg;
        }

        public string init(bool obo)
        {
            return init(obo, null);
        }
    }
}
