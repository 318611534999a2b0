// The tests share rowObject's static root and the current folder.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace Neo.ApplicationFramework.Generated.Tests
{
    using System;
    using System.IO;
    using Xunit;

    public class rowObjectTests : IDisposable
    {
        /// <summary>
        /// Sixteen column names in the same order as the fields the first test compares. The header
        /// line is written ahead of every test file's rows.
        /// </summary>
        const string Header = "Index;Typ;TagLarm;TagDrift;TagHand;Text;Tag1;Enhet1;Format1;Typ1;Tag2;Enhet2;Format2;Typ2;Knapp;Behorighet\n";

        readonly string startFolder = Environment.CurrentDirectory;
        /// <summary>
        /// A random name under the temp path, so each test instance gets a folder of its own.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        rowObject root;

        /// <summary>
        /// Makes the temporary folder the current one, writes the files (a name, then its text)
        /// into its Project Files folder when any are given, and runs init on a new root.
        /// </summary>
        string Init(string file, params string[] nameThenText)
        {
            Directory.CreateDirectory(folder);
            Environment.CurrentDirectory = folder;
            // The arguments are read in pairs, so an odd count makes nameThenText[n + 1] throw.
            for (int n = 0; n < nameThenText.Length; n += 2)
            {
                // Project Files is created only when a file is given, so Init(null) with no files
                // leaves it missing, as NoProjectFilesFolderIsReported needs.
                Directory.CreateDirectory("Project Files");
                File.WriteAllText(Path.Combine("Project Files", nameThenText[n]), nameThenText[n + 1]);
            }
            root = new rowObject(true);
            return root.init(false, file);
        }

        static string Row(string index)
        {
            // Builds sixteen fields with Text in the sixth and 0 in the last. For example,
            // Row("1.2") gives "1.2;;;;;Text 1.2;;;;;;;;;;0\n".
            return index + ";;;;;Text " + index + ";;;;;;;;;;0\n";
        }

        public void Dispose()
        {
            // The starting folder is restored first, so the temporary folder is no longer the
            // current one when it is deleted.
            Environment.CurrentDirectory = startFolder;
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
        }

        [Fact]
        public void RowsLandUnderTheirKeysWithEachFieldFromItsColumn()
        {
            string row = "1.2.3;Typ;Larm;Drift;Hand;Text;Tag1;Enhet1;Format1;Typ1;Tag2;Enhet2;Format2;Typ2;Knapp;Behorighet";

            // An empty return means every row loaded without an error message.
            Assert.Equal("", Init(null, "meny.csv", Header + Row("1") + Row("1.2") + row + "\n"));

            // Each dotted part of an index is a key one level deeper, so "1.2" sits at
            // subRowObject[1].subRowObject[2].
            Assert.Equal("Text 1.2", root.subRowObject[1].subRowObject[2].Text);
            rowObject r = root.subRowObject[1].subRowObject[2].subRowObject[3];
            Assert.Equal(row.Split(';'), new[] { r.Index, r.Typ, r.TagLarm, r.TagDrift, r.TagHand, r.Text, r.Tag1, r.Enhet1,
                r.Format1, r.Typ1, r.Tag2, r.Enhet2, r.Format2, r.Typ2, r.Knapp, r.Behorighet });
        }

        [Fact]
        public void BadRowsAreReportedWithTheirIndexWhileGoodRowsLoad()
        {
            // The test expects these outcomes: "1.x" and the two-field "3;short" give read errors,
            // while "1a.2" and "9.7" give index errors. The "9.7" row has no row 9 above it.
            string errors = Init(null, "meny.csv", Header + Row("1") + Row("1.x") + Row("1a.2") + "3;short\n" + Row("9.7") + Row("1.1"));

            // Messages are split on "\r\n", one message per line.
            string[] lines = errors.Split(new[] { "\r\n" }, StringSplitOptions.None);
            Assert.Contains("[1.x] Fel vid inläsning av meny.csv", lines);
            Assert.Contains("[1a.2] Felaktigt index", lines);
            Assert.Contains("[3] Fel vid inläsning av meny.csv", lines);
            Assert.Contains("[9.7] Felaktigt index", lines);
            // A row after the bad ones still loads.
            Assert.Equal("Text 1.1", root.subRowObject[1].subRowObject[1].Text);
        }

        [Fact]
        public void PatternMergesEveryMatchingFileWithAllTheirErrors()
        {
            // Both files matching the pattern load into the same root, and the errors from both
            // are returned.
            string errors = Init("meny*.csv", "meny1.csv", Header + Row("1") + Row("1.x"), "meny2.csv", Header + Row("2") + Row("2.y"));

            Assert.True(root.subRowObjectExists(1) && root.subRowObjectExists(2));
            Assert.Contains("[1.x] Fel", errors);
            Assert.Contains("[2.y] Fel", errors);
        }

        [Fact]
        public void NoProjectFilesFolderIsReported()
        {
            Assert.Equal("Mappen Project Files" + Path.DirectorySeparatorChar + " hittades inte.\r\n", Init(null));
        }

        [Fact]
        public void PagesAreWalkedAsTheScreensDo()
        {
            Init(null, "meny.csv", Header + Row("1") + Row("1.1") + Row("2"));
            rowObject page = root.subRowObject[1].subRowObject[1];

            // Until setCurrPage is called, the current page is the root.
            Assert.Same(root, root.getCurrPage());
            root.setCurrPage(page);
            Assert.Same(page, root.getCurrPage());
            Assert.Same(root.subRowObject[1], page.returnParentRowObject());
            Assert.Same(root, root.subRowObject[1].returnParentRowObject());
            Assert.True(root.subRowObjectExists(2));
            Assert.False(root.subRowObjectExists(3));
            // The highest key is returned: 2 for children 1 and 2, and 0 for a page without
            // children.
            Assert.Equal(2, root.subRowObjectLast());
            Assert.Equal(0, page.subRowObjectLast());

            rowObject newRoot = new rowObject(true);
            // A new rowObject(true) replaces the current page seen through every instance,
            // including page.
            Assert.Same(newRoot, page.getCurrPage());
        }
    }
}
