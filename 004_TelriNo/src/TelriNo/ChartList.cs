/*
 * Keeps a list of chart file paths in the docked ListView and mirrors it to an XML .lst file. The
 * add handlers check each path with CheckChartListDuplicateItem, add an item whose text, tag and
 * tooltip are all the path, then rewrite the file named by chartListFileName through
 * SaveChartList. NewChartList, OpenChartList and Save As set chartListFileName only after their
 * save or load returns 0. LoadChartList checks the General section against the GlobalVar values
 * before ReadChartListFilesSection replaces the list contents. The int methods return 0 on success
 * and 1 on failure or a cancelled dialog, and show a message box for errors.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.Drawing.Design;
using System.Xml;

using WeifenLuo.WinFormsUI.Docking;

using GalteVex;

namespace TelriNo
{
  public partial class  ChartList : DockContent
  {
    /// <summary>
    /// Starting folder for the list dialogs; New and Save As fill it with the Personal folder when
    /// it is empty and update it after a successful save.
    /// </summary>
    public  string lastOpenFolder = "";
    /// <summary>
    /// Target of every automatic save after an add or remove; while it is empty, SaveChartList
    /// shows the blank-name message and returns 1, so edits stay only in the ListView.
    /// </summary>
    public string chartListFileName = "";
    GalteVexity GalteVexity = new GalteVexity();
    /// <summary>
    /// Read only by btnAddOpenChart_Click, where null produces the "No active chart." message.
    /// </summary>
    public ChartMDI currentChart;
    public ChartList()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Exact, case-sensitive text match against every item, so "C:\a.cht" and "c:\a.cht" count as
    /// different entries; returns 1 on the first match, else 0.
    /// </summary>
    public int CheckChartListDuplicateItem(string pStr)
    {
      int  wRet = 0;

      for (int i = 0; i < this.listView1.Items.Count; i++)
      {
        if (pStr == listView1.Items[i].Text)
        {
          wRet = 1;
          break;
        }
      }

      return wRet;
    }

    public int NewChartList()
    {
      SaveFileDialog saveFileDialog1 = new SaveFileDialog();

      saveFileDialog1.Filter = "Chart list (*.lst)|*.lst";

      saveFileDialog1.FilterIndex = 1;
      saveFileDialog1.RestoreDirectory = true;
      saveFileDialog1.Title = "New Chart List";
      if (this.lastOpenFolder == null || this.lastOpenFolder == "")
      {
        this.lastOpenFolder = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
      }
      saveFileDialog1.InitialDirectory = this.lastOpenFolder;
      // On cancel or a failed save the fields stay unchanged and 1 is returned.
      if (saveFileDialog1.ShowDialog() == DialogResult.OK)
      {
        // Writes the items the ListView holds now; the list is not cleared, so the new file starts
        // with the current entries.
        if (SaveChartList(saveFileDialog1.FileName) == 0)
        {
          this.lastOpenFolder = System.IO.Path.GetDirectoryName(saveFileDialog1.FileName);
          this.chartListFileName = saveFileDialog1.FileName;
          return 0;
        }
      }

      return 1;
    }

    public int OpenChartList()
    {
      OpenFileDialog openFileDialog1 = new OpenFileDialog();
      
      openFileDialog1.InitialDirectory = Application.ExecutablePath;

      openFileDialog1.Filter = "Chart list (*.lst)|*.lst|All files (*.*)|*.*";

      openFileDialog1.FilterIndex = 1;
      openFileDialog1.RestoreDirectory = true;
      openFileDialog1.InitialDirectory = this.lastOpenFolder;
      openFileDialog1.Title = "Open Chart List";
      if (openFileDialog1.ShowDialog() == DialogResult.OK)
      {
        string wExt = System.IO.Path.GetExtension(openFileDialog1.FileName);

        // Compared in lower case, so ".LST" passes; the "All files" filter lets other files be
        // picked, and they are rejected here.
        if (wExt.ToLower() != ".lst")
        {
          MessageBox.Show("File extension muse be .lst" + Environment.NewLine + openFileDialog1.FileName);
          return 1;
        }

        // chartListFileName changes only when the load returns 0.
        if (LoadChartList(openFileDialog1.FileName) == 0)
        {
          this.chartListFileName = openFileDialog1.FileName;
          return 0;
        }
      }
      return 1;
    }

    public int SaveChartList(string pFileName)
    {
      int wret = 0;

      // An empty name is reported here before any file is touched.
      if(pFileName == "")
      {
        MessageBox.Show("Blank file name. Unable to save chart list");
        return 1;
      }

      try
      {
        XmlWriterSettings settings = new XmlWriterSettings();
        settings.Indent = true;
        settings.Encoding = Encoding.UTF8;

        // Output shape is ChartList, then General holding the program and version elements, then
        // Files with one File/FileName per item, written in the ListView's current order.
        using (XmlWriter writer = XmlWriter.Create(pFileName, settings))
        {
          writer.WriteStartDocument();
          writer.WriteStartElement("ChartList");

          //save "General";
          writer.WriteStartElement("General");

          // These two elements are what LoadChartList checks when reading the file back.
          writer.WriteElementString(GlobalVar.ProgXmlLabel, GlobalVar.ProgXmlValue);
          writer.WriteElementString(GlobalVar.VersionLabel, GlobalVar.Version);

          //end "General"
          writer.WriteEndElement();

          //save "File List";
          writer.WriteStartElement("Files");

          for (int i = 0; i < listView1.Items.Count; i++)
          {
            writer.WriteStartElement("File");

            writer.WriteElementString("FileName", listView1.Items[i].Text);

            //end "file"
            writer.WriteEndElement();
          }

          //end "Files"
          writer.WriteEndElement();

          //end "ChartList"
          writer.WriteEndElement();

          writer.WriteEndDocument();

          writer.Flush();
          writer.Close();
        }
      }
      catch (Exception ex)
      {
        // Any exception from creating or writing the file is shown with its message and turns the
        // result into 1.
        MessageBox.Show("Save chart list error: " + ex.Message + Environment.NewLine + ex.TargetSite);
        wret = 1;
      }

      return wret;
    }

    public int LoadChartList(string pXMLFile)
    {
      if (pXMLFile == "")
      {
        MessageBox.Show("Blank chart list file name. Unable to load chart list");
        return 1;
      }

      if (!System.IO.File.Exists(pXMLFile))
      {
        MessageBox.Show("Chart list file does not exists." + Environment.NewLine + pXMLFile);
        return 1;
      }

      LORVOFENXml xmldll = new LORVOFENXml();

      try
      {
        string wStr;
        XmlDocument doc = new XmlDocument();
        // With no resolver, XmlDocument does not fetch external resources such as DTDs referenced
        // by the file.
        doc.XmlResolver = null;
        doc.Load(pXMLFile);

        //Chart List platform
        wStr = xmldll.ReadNode(doc, "//ChartList/General", GlobalVar.ProgXmlLabel);
        // The file is rejected unless the program element under General holds exactly
        // GlobalVar.ProgXmlValue.
        if(wStr != GlobalVar.ProgXmlValue)
        {
          MessageBox.Show("Invalid chart list file: " + pXMLFile);
          return 1;
        }

        //Chart List Version
        wStr = xmldll.ReadNode(doc, "//ChartList/General", GlobalVar.VersionLabel);
        // Only an empty version string is rejected here.
        if (wStr == "")
        {
          MessageBox.Show("Invalid chart list file version: " + pXMLFile);
          return 1;
        }
        GalteVexity.ConvertToDouble(wStr);

        //General chart list section
        ReadChartListGeneralSection(doc);

        // Runs only after both General checks pass; exceptions from loading or reading are caught
        // below and return 1.
        this.ReadChartListFilesSection(doc);

      }
      catch (Exception ex)
      {
        MessageBox.Show("Load chart list error: " + ex.Message);
        return 1;
      }

      return 0;
    }

    /// <summary>
    /// Walks every child of each General element; only "SaveOpenFile" is matched, and that case
    /// just breaks, so nothing is read into the control.
    /// </summary>
    public void ReadChartListGeneralSection(XmlDocument pDoc)
    {
      XmlNodeList aNodes = pDoc.SelectNodes("//ChartList/General");

      foreach (XmlNode aNode in aNodes)
      {
        XmlNodeList aChildNodeList;
        aChildNodeList = aNode.ChildNodes;

        foreach (XmlNode node in aChildNodeList)
        {
          switch (node.Name)
          {
            case "SaveOpenFile":
              break;
          }
        }
      }

    }

    public void ReadChartListFilesSection(XmlDocument pDoc)
    {
      int wCnt = 0;

      // Clearing first makes a load replace the list rather than merge; paths in the file are not
      // checked for duplicates.
      this.listView1.Items.Clear();

      XmlNodeList ChartListNodes = pDoc.SelectNodes("//ChartList/Files");
      foreach (XmlNode aNode in ChartListNodes)
      {
        XmlNodeList aChildNodeList;

        //Read Chart list
        aChildNodeList = aNode.ChildNodes;

        foreach (XmlNode aChart in aChildNodeList)
        {
          XmlNodeList ChartChildList;
          ChartChildList = aChart.ChildNodes;

          // Every FileName child becomes one item, so a File element with two FileName children
          // adds two items; other child names are skipped.
          for (int i = 0; i < ChartChildList.Count; i++)
          {
            switch (ChartChildList[i].Name)
            {
              case "FileName":
                ListViewItem litem = new ListViewItem(ChartChildList[i].InnerText);
                litem.Tag = ChartChildList[i].InnerText;
                litem.ToolTipText = ChartChildList[i].InnerText;
                this.listView1.Items.Add(litem);
                break;

            }
          }

          wCnt += 1;
        }
      }
    }

    private void btnAddChartFolder_Click(object sender, EventArgs e)
    {
      FolderBrowserDialog wfolderBrowserDialog1 = new FolderBrowserDialog();

      if (wfolderBrowserDialog1.ShowDialog() == DialogResult.OK)
      {
        // Only files directly in the chosen folder are listed, not subfolders.
        string[] fileArray = System.IO.Directory.GetFiles(wfolderBrowserDialog1.SelectedPath);

        foreach (string fil in fileArray)
        {
          string wExt = System.IO.Path.GetExtension(fil);

          // Only .cht files, in any letter case, are added; duplicates are skipped without a
          // message, unlike the single-file button.
          if (wExt.ToLower() == ".cht")
          {
            if (CheckChartListDuplicateItem(fil) != 1)
            {
              ListViewItem litem = new ListViewItem(fil);
              litem.Tag = fil;
              litem.ToolTipText = fil;
              this.listView1.Items.Add(litem);
            }
          }
        }

        this.listView1.View = View.Details;
        // One save after all files from the folder are added.
        this.SaveChartList(this.chartListFileName);
      }
    }

    private void btnAddChartFile_Click(object sender, EventArgs e)
    {
      OpenFileDialog openFileDialog1 = new OpenFileDialog();

      openFileDialog1.InitialDirectory = Application.ExecutablePath;

      openFileDialog1.Filter = "Chart files (*.cht)|*.cht|All files (*.*)|*.*";

      openFileDialog1.FilterIndex = 1;
      openFileDialog1.RestoreDirectory = true;
      // Several files can be picked; each is checked and reported on its own, so one bad pick does
      // not stop the rest.
      openFileDialog1.Multiselect = true;
      openFileDialog1.InitialDirectory = this.lastOpenFolder;
      openFileDialog1.Title = "Add Chart to List";
      if (openFileDialog1.ShowDialog() == DialogResult.OK)
      {
        foreach (string openFile in openFileDialog1.FileNames)
        {
          string wExt = System.IO.Path.GetExtension(openFile);
          if (wExt.ToLower() == ".cht")
          {
            if (CheckChartListDuplicateItem(openFile) == 1)
            {
              MessageBox.Show("Duplicate file name. Cannot add to list." + Environment.NewLine + openFile);
            }
            else
            {
              ListViewItem wLitem = new ListViewItem(openFile);
              wLitem.Tag = openFile;
              wLitem.ToolTipText = openFile;
              this.listView1.Items.Add(wLitem);

              // Saves after each added file, so picking three new charts rewrites the list file
              // three times.
              if (SaveChartList(this.chartListFileName) == 0)
              {
              }
            }
          }
          else
          {
            MessageBox.Show(openFile + " is not a chart file(.cht)");
          }


        }

      }
    }

    private void btnAddOpenChart_Click(object sender, EventArgs e)
    {
      if (this.currentChart != null)
      {
        chartData wChartData = this.currentChart.chartData1;

        // A chart without a file name has no path to store, so it is refused.
        if (wChartData.FileName == "" || wChartData.FileName == null)
        {
          MessageBox.Show("New chart cannot add to list. Save the chart then add to list.");
          return;
        }

        if (CheckChartListDuplicateItem(wChartData.FileName) == 1)
        {
          MessageBox.Show("Duplicate file name. Cannot add to list.");
          return;
        }

        ListViewItem wLitem = new ListViewItem(wChartData.FileName);
        wLitem.Tag = wChartData.FileName;
        wLitem.ToolTipText = wChartData.FileName;
        this.listView1.Items.Add(wLitem);

        if(SaveChartList(this.chartListFileName)== 0)
        {
        }
      }
      else
      {
        MessageBox.Show("No active chart.");
      }
    }

    private void btnRemoveChartListItem_Click(object sender, EventArgs e)
    {
      int wBeforeItemIdx = 0;

      int wSelectCnt = 0;
      // The selection check runs only for a non-empty list; an empty list skips straight to the
      // save.
      if (this.listView1.Items.Count > 0)
      {
        for (int j = 0; j < this.listView1.Items.Count; j++)
        {
          if (this.listView1.Items[j].Selected == true)
          {
            wSelectCnt = 1;
          }
        }

        if (wSelectCnt == 0)
        {
          MessageBox.Show("No item selected");
          return;
        }
      }

      // Removing shifts later items down one index; the ListView is single-select, so this loop
      // removes at most one item and records its old index.
      for (int i = 0; i < this.listView1.Items.Count; i++)
      {
        if (this.listView1.Items[i].Selected == true)
        {
          this.listView1.Items[i].Remove();
          wBeforeItemIdx = i;
        }
      }

      // Selects the neighbour above the removed item: removing index 3 selects the new index 2,
      // while removing index 0 selects whatever moved into index 0.
      if (this.listView1.Items.Count > 0)
      {
        if (wBeforeItemIdx >= 1)
        {
          this.listView1.Items[wBeforeItemIdx - 1].Selected = true;
        }
        else if (wBeforeItemIdx == 0)
        {
          this.listView1.Items[0].Selected = true;
        }
      }

      // Persists the removal under the current list file name.
      SaveChartList(this.chartListFileName);
    }

    private void btnSaveChartListAs_Click(object sender, EventArgs e)
    {
      SaveFileDialog saveFileDialog1 = new SaveFileDialog();

      saveFileDialog1.Filter = "Chart list (*.lst)|*.lst";

      saveFileDialog1.FilterIndex = 1;
      saveFileDialog1.RestoreDirectory = true;
      if (this.lastOpenFolder == null || this.lastOpenFolder == "")
      {
        this.lastOpenFolder = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
      }
      saveFileDialog1.InitialDirectory = this.lastOpenFolder;
      // Like NewChartList, but on success it also puts the new file name in the window and tab
      // titles.
      if (saveFileDialog1.ShowDialog() == DialogResult.OK)
      {
         if(SaveChartList(saveFileDialog1.FileName) == 0)
         {
            this.lastOpenFolder = System.IO.Path.GetDirectoryName(saveFileDialog1.FileName);
            this.chartListFileName = saveFileDialog1.FileName;
            this.Text = "Chart List - " + System.IO.Path.GetFileName(this.chartListFileName);
            this.TabText = "Chart List - " + System.IO.Path.GetFileName(this.chartListFileName);
        }
      }
    }

    private void ChartList_Shown(object sender, EventArgs e)
    {
      // With no list file set, GetFileName returns an empty string and the title reads "Chart List
      // - ".
      this.Text = "Chart List - " + System.IO.Path.GetFileName(this.chartListFileName);
      this.TabText = "Chart List - " + System.IO.Path.GetFileName(this.chartListFileName);

      // Turning this on lets each item's ToolTipText, the full path, show on hover.
      this.listView1.ShowItemToolTips = true;
    }


  }
}
