/*
 * Shows the equipment settings held in the report's reflow XML and writes edits back to it. The
 * constructor sets the captions and then calls UpdateView, which first builds the frame and then
 * fills it with data. UpdateFrame lays out the labyrinth, one copied heating-zone panel per zone,
 * and the cooling panel in a row whose order follows the machine direction. ZoneHeatingList keeps
 * the panels in that same on-screen order. When the list is reversed, UpdateData and
 * GetViewZoneSetting map a data index to the list slot from the end. OK copies the grid and text
 * box values into the item DataLists, copies the zone rows into the set-point rows, and saves the
 * report file only when a value differed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using static N01Report.CNwsReport;

namespace N01Report
{
    /// <summary>
    /// Displays equipment information.
    /// </summary>
    public partial class FormEquipment : Form
    {
        /// <summary>
        /// Rows of dataGridViewInformation, in the order UpdateData appends them. ROW0 to ROW3 are
        /// also used as item indexes into EquipmentInformationRB[1]: 0 fan, 1 upper, 2 lower, 3
        /// length. Each of those items holds one DataList entry per zone.
        /// </summary>
        private const int ROW0_RB01 = 0;
        private const int ROW1_RB13 = 1;
        private const int ROW2_RB06 = 2;
        private const int ROW3_RB05 = 3;
        private const int ROW4_RB14 = 4;
        private const int ROW5_RD06 = 5;

        private const int COL0_ID = 0;

        private const int COL1_NAME = 1;

        /// <summary>
        /// Column of the information grid that holds the value GetStringData compares and copies
        /// back.
        /// </summary>
        private const int COL4_DATA = 4;

        /// <summary>
        /// Operate screen of data view.
        /// </summary>
        private FormReflowData ViewReflowData
        {
            get;
            set;
        }

        /// <summary>
        /// NWS report file object.
        /// </summary>
        private CNwsReport NwsReport
        {
            // Supplies the machine direction flag and the save call, and owns the reflow XML
            // object cached below.
            get;
            set;
        }

        /// <summary>
        /// Re-flow data XML file object.
        /// </summary>
        private CReflowXml ReflowFileXml
        {
            // Taken from NwsReport in the constructor; its item groups are read by UpdateData and
            // changed in place by the write-back methods.
            get;
            set;
        }

        /// <summary>
        /// List of heater zone.
        /// </summary>
        private List<CZoneHeating> ZoneHeatingList
        {
            // One entry per heating zone in screen order from left to right. UpdateFrame replaces
            // it with a new list each time it runs.
            get;
            set;
        }

        /// <summary>
        /// Title of heater zone.
        /// </summary>
        private string ZoneHeatingTitleWord
        {
            // Prefix for zone captions; a 1-based zone number is appended, so data index 0 gives
            // the prefix followed by "1".
            get;
            set;
        }

        /// <summary>
        /// Construction
        /// </summary>
        /// <param name="viewReflowData">Operate screen of data view.</param>
        /// <param name="nwsReport">NWS report file managementt object.</param>
        public FormEquipment(FormReflowData viewReflowData, CNwsReport nwsReport)
        {
            // Establish the element.
            InitializeComponent();

            // nwsReport is dereferenced on the next lines, so a null argument throws here.
            this.ViewReflowData = viewReflowData;
            this.NwsReport = nwsReport;
            this.ReflowFileXml = this.NwsReport.ReflowFileXml;

            // Initialize the variable.
            ZoneHeatingList = new List<CZoneHeating>();

            // Display window title, forum element etc.
            this.Text = CText2.TextEquipment.WindowText;                                       //2015.07.24
            // The caption prefix must be set before UpdateView, because UpdateHeatingZone reads it
            // for every copied zone.
            ZoneHeatingTitleWord = CText2.TextEquipment.ZoneHeatingTitle;              //2015.07.24
            groupBoxInformation.Text = CText2.TextEquipment.InformationTitle;          //2015.07.24
            groupBoxMachine.Text = CText2.TextEquipment.EquipmentTitle;                //2015.07.24
            buttonDirectionMarkRight1.Text = CText2.TextEquipment.DirectionMarkRight;  //2015.07.24
            buttonDirectionMarkLeft1.Text = CText2.TextEquipment.DirectionMarkLeft;    //2015.07.24
            groupBoxLabyrinth.Text = CText2.TextEquipment.LabyrinthTitle;              //2015.07.24
            labelFanLabyrinth.Text = CText2.TextEquipment.FanLabyrinth;                //2015.07.24
            labelUpperLabyrinth.Text = CText2.TextEquipment.UpperLabyrinthTitle;       //2015.07.24
            labelLowerLabyrinth.Text = CText2.TextEquipment.LowerLabyrinthTitle;       //2015.07.24
            groupBoxCooling.Text = CText2.TextEquipment.CoolingTitle;                  //2015.07.24
            labelUpperCooling.Text = CText2.TextEquipment.UpperCoolingTitle;           //2015.07.24
            labelLowerCooling.Text = CText2.TextEquipment.LowerCoolingTitle;           //2015.07.24
            buttonCancel.Text = CText2.TextEquipment.CloseText;                        //2015.07.24
            // The designer template stays hidden. Its copies become visible because CloneGroupBox
            // does not copy Visible, and a new GroupBox starts visible.
            this.groupBoxHeating1.Text = ZoneHeatingTitleWord + "1";

            // Create a screen
            this.UpdateView();
        }

        /// <summary>
        /// Redo the drawing.
        /// </summary>
        public void UpdateView()
        {
            // The order matters: UpdateData writes into the text boxes of ZoneHeatingList, which
            // only UpdateFrame creates.
            this.UpdateFrame();
            this.UpdateData();
        }

        /// <summary>
        /// Update the frame.
        /// </summary>
        public void UpdateFrame()
        {
            // Starting slot inside groupBoxMachine. Each column (labyrinth, zones, cooling)
            // advances by the 72-pixel template width.
            Point location = new Point(6, 23);

            // To confirm the number of heating zones.
            int zoneNumber = this.NwsReport.ReflowFileXml.GetZoneCount();
            // Widens the form only when there are more than three zones. For example, 5 zones give
            // 72 * (5 + 3) - 16 = 560. With three or fewer zones the designer width stays, and
            // groupBoxMachine stretches with the form through its Left and Right anchors.
            if (3 < zoneNumber)
            {
                this.Width = this.groupBoxHeating1.Size.Width * (zoneNumber + 3) - 16;
            }

            // Initialization element array.
            this.ZoneHeatingList = new List<CZoneHeating>();

            // Set a picture to correspond to the orientation.
            if (this.NwsReport.IsDirectionRight)
            {
                // Machine direction "right".
                this.buttonDirectionMarkLeft1.Visible = false;
                // Right direction layout: labyrinth on the left, zones 1 to n ascending, cooling
                // on the right.
                this.buttonDirectionMarkRight1.Visible = true;

                // labyrinth.
                groupBoxLabyrinth.Location = new Point(location.X, location.Y);
                // Adding the designer right-arrow button to the labyrinth box moves it there from
                // the cooling box, since a control has only one parent.
                this.groupBoxLabyrinth.Controls.Add(this.buttonDirectionMarkRight1);
                location.X += this.groupBoxHeating1.Size.Width;

                // heating
                for (int index = 0; index < zoneNumber; index++)
                {
                    // The list gets zones in ascending order, so list index equals data index in
                    // this direction.
                    this.UpdateHeatingZone(new Point(location.X, location.Y), index);

                    // Move to the next position.
                    location.X += this.groupBoxHeating1.Size.Width;
                }

                // Cooling
                groupBoxCooling.Location = new Point(location.X, location.Y);
                location.X += this.groupBoxHeating1.Size.Width;
                // The cooling box needs its own arrow, so a new button is built from the designer
                // button's properties. Visible is not copied, so the new button shows by default.
                Button directionMark = new Button();
                directionMark.Anchor = this.buttonDirectionMarkRight1.Anchor;
                directionMark.Location = this.buttonDirectionMarkRight1.Location;
                directionMark.Size = new Size(this.buttonDirectionMarkRight1.Size.Width, this.buttonDirectionMarkRight1.Size.Height);
                directionMark.Image = this.buttonDirectionMarkRight1.Image;
                directionMark.TabStop = this.buttonDirectionMarkRight1.TabStop;
                directionMark.Text = this.buttonDirectionMarkRight1.Text;
                directionMark.TextAlign = this.buttonDirectionMarkRight1.TextAlign;
                directionMark.TextImageRelation = this.buttonDirectionMarkRight1.TextImageRelation;
                this.groupBoxCooling.Controls.Add(directionMark);
            }
            else
            {
                // Machine direction "left".
                this.buttonDirectionMarkLeft1.Visible = true;
                this.buttonDirectionMarkRight1.Visible = false;

                // Cooling
                this.groupBoxCooling.Location = new Point(location.X, location.Y);
                // Left direction layout: cooling on the left, zones n down to 1, labyrinth on the
                // right. The left-arrow button moves into the cooling box.
                this.groupBoxCooling.Controls.Add(this.buttonDirectionMarkLeft1);
                location.X += this.groupBoxHeating1.Size.Width;

                // heating
                for (int index = zoneNumber - 1; 0 <= index; index--)
                {
                    // Zones are added from the highest index down. With 3 zones the list becomes
                    // [zone 3, zone 2, zone 1], and data index i lands in list slot Count - 1 - i.
                    this.UpdateHeatingZone(new Point(location.X, location.Y), index);

                    // Move to the next position.
                    location.X += this.groupBoxHeating1.Size.Width;
                }

                // labyrinth.
                this.groupBoxLabyrinth.Location = new Point(location.X, location.Y);
                location.X += this.groupBoxHeating1.Size.Width;
                // Second left-arrow button, built from the designer one for the labyrinth box.
                Button directionMark = new Button();
                directionMark.Anchor = this.buttonDirectionMarkLeft1.Anchor;
                directionMark.Location = this.buttonDirectionMarkLeft1.Location;
                directionMark.Size = new Size(this.buttonDirectionMarkLeft1.Size.Width, this.buttonDirectionMarkLeft1.Size.Height);
                directionMark.Image = this.buttonDirectionMarkLeft1.Image;
                directionMark.TabStop = this.buttonDirectionMarkLeft1.TabStop;
                directionMark.Text = this.buttonDirectionMarkLeft1.Text;
                directionMark.TextAlign = this.buttonDirectionMarkLeft1.TextAlign;
                directionMark.TextImageRelation = this.buttonDirectionMarkLeft1.TextImageRelation;
                this.groupBoxLabyrinth.Controls.Add(directionMark);
            }

            // Refresh the drawing.
            this.Update();
        }

        /// <summary>
        /// Update the frame of heating zone.
        /// </summary>
        /// <param name="location">Thelocation of heating zone frame.</param>
        /// <param name="indexZone">Heater number.</param>
        private void UpdateHeatingZone(Point location, int indexZone)
        {
            //  Clone the heating zone.
            CZoneHeating zoneHeating = new CZoneHeating(new CZoneHeating(this.groupBoxHeating1, this.pictureBoxHeating1,
                this.labelLengthUnitHeating1, this.labelLowerUnitHeating1, this.labelUpperUnitHeating1,
                this.textBoxFanHeating1, this.textBoxLengthHeating1, this.textBoxLowerHeating1,
                this.textBoxUpperHeating1));

            // Translate the heating zone.
            zoneHeating.GroupBoxHeating.Location = location;
            // The zone holds fresh controls copied twice from the hidden template: the inner
            // CZoneHeating copies the designer controls and the outer one copies that copy. None
            // of them has a parent yet, so they are placed and parented here.
            zoneHeating.GroupBoxHeating.Text = this.ZoneHeatingTitleWord + (1 + indexZone);
            // The children keep the template's positions, which are relative to the group box, so
            // they land in the same spots inside each copy.
            zoneHeating.GroupBoxHeating.Controls.Add(zoneHeating.PictureBoxHeating);
            zoneHeating.GroupBoxHeating.Controls.Add(zoneHeating.LabelLengthUnitHeating);
            zoneHeating.GroupBoxHeating.Controls.Add(zoneHeating.LabelLowerUnitHeating);
            zoneHeating.GroupBoxHeating.Controls.Add(zoneHeating.LabelUpperUnitHeating);
            zoneHeating.GroupBoxHeating.Controls.Add(zoneHeating.TextBoxFanHeating);
            zoneHeating.GroupBoxHeating.Controls.Add(zoneHeating.TextBoxLengthHeating);
            zoneHeating.GroupBoxHeating.Controls.Add(zoneHeating.TextBoxLowerHeating);
            zoneHeating.GroupBoxHeating.Controls.Add(zoneHeating.TextBoxUpperHeating);

            // Appends the heater zone.
            this.ZoneHeatingList.Add(zoneHeating);
            // The list order equals the order of the calls from UpdateFrame, which is what the
            // direction-dependent index mapping in UpdateData relies on.
            this.groupBoxMachine.Controls.Add(zoneHeating.GroupBoxHeating);
        }

        /// <summary>
        /// Redo the drawing.
        /// </summary>
        public void UpdateData()
        {
            // To initialize the display container.
            CDataTool.InitialView(this.dataGridViewInformation, 1);

            // Display Information reference_idle
            CNwsReport.CItem[] itemArray = this.ReflowFileXml.ItemGroupList.EquipmentInformationRB[0].ItemArray;
            // Appends six rows that must match the ROW constants: items 0, 12, 5, 4 and 13 of
            // EquipmentInformationRB[0], then item 5 of BoardInformationRD[0]. The first row's
            // returned cell becomes the current cell.
            this.dataGridViewInformation.CurrentCell = CDataTool.AppendView(
                this.dataGridViewInformation, itemArray[0], null);
            CDataTool.AppendView(this.dataGridViewInformation, itemArray[12], null);
            CDataTool.AppendView(this.dataGridViewInformation, itemArray[5], null);
            CDataTool.AppendView(this.dataGridViewInformation, itemArray[4], null);
            CDataTool.AppendView(this.dataGridViewInformation, itemArray[13], null);

            // Display Information Cassette height.
            itemArray = this.ReflowFileXml.ItemGroupList.BoardInformationRD[0].ItemArray;
            // Sixth row, which GetViewInformation reads back through ROW5_RD06.
            CDataTool.AppendView(this.dataGridViewInformation, itemArray[5], null);

            // Display labyrinth.
            itemArray = this.ReflowFileXml.ItemGroupList.EquipmentInformationRB[0].ItemArray;
            // Single values are stored in the first DataList element: item 9 is the labyrinth
            // length, item 11 the cooling fan and item 10 the cooling length.
            this.textBoxLengthLabyrinth.Text = itemArray[9].DataList[0].ToString();

            // Cooling Air fan.
            this.textBoxFanCooling.Text = itemArray[11].DataList[0].ToString();
            this.textBoxLengthCooling.Text = itemArray[10].DataList[0].ToString();

            // Display Heating
            if (this.NwsReport.IsDirectionRight)
            {
                // The list is in ascending zone order here, so the same index addresses both the
                // panel and the DataList entry.
                for (int indexZone = 0; indexZone < this.ZoneHeatingList.Count; indexZone++)
                {
                    itemArray = this.ReflowFileXml.ItemGroupList.EquipmentInformationRB[1].ItemArray;
                    this.ZoneHeatingList[indexZone].TextBoxFanHeating.Text = itemArray[ROW0_RB01].DataList[indexZone].ToString();
                    this.ZoneHeatingList[indexZone].TextBoxUpperHeating.Text = itemArray[ROW1_RB13].DataList[indexZone].ToString();
                    this.ZoneHeatingList[indexZone].TextBoxLowerHeating.Text = itemArray[ROW2_RB06].DataList[indexZone].ToString();
                    this.ZoneHeatingList[indexZone].TextBoxLengthHeating.Text = itemArray[ROW3_RB05].DataList[indexZone].ToString();
                }
            }
            else
            {
                // The list was built in reverse, so the slot counts down while the data index
                // counts up. With 3 zones, data 0 goes to slot 2, the rightmost panel, whose
                // caption ends in 1.
                int indexZone = this.ZoneHeatingList.Count;
                for (int index = 0; index < this.ZoneHeatingList.Count; index++)
                {
                    itemArray = this.ReflowFileXml.ItemGroupList.EquipmentInformationRB[1].ItemArray;
                    indexZone--;
                    this.ZoneHeatingList[indexZone].TextBoxFanHeating.Text = itemArray[ROW0_RB01].DataList[index].ToString();
                    this.ZoneHeatingList[indexZone].TextBoxUpperHeating.Text = itemArray[ROW1_RB13].DataList[index].ToString();
                    this.ZoneHeatingList[indexZone].TextBoxLowerHeating.Text = itemArray[ROW2_RB06].DataList[index].ToString();
                    this.ZoneHeatingList[indexZone].TextBoxLengthHeating.Text = itemArray[ROW3_RB05].DataList[index].ToString();
                }
            }
        }

        /// <summary>
        /// Event to update the report file.
        /// </summary>
        private void buttonOK_Click(object sender, EventArgs e)
        {
            // The values are written back and saved before the dialog result is set and the form
            // closes.
            this.UpdateSettingData();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Update the report file.
        /// </summary>
        private void UpdateSettingData()
        {
            bool isChanged = false;
            // The report file is saved only when a difference was found. The in-memory items,
            // including the set-point rows copied by EquipmentToSetPoint, are still updated even
            // when nothing is saved.
            if (this.GetViewInformation())
            {
                isChanged = true;
            }

            // Determine whether there is a change.
            if (isChanged)
            {
                // Update the report file.
                this.NwsReport.SaveReportProjectFile();
            }
        }

        /// <summary>
        /// Reflect the data in the Screen.
        /// </summary>
        /// <returns>Whether there is a change in data.</returns>
        private bool GetViewInformation()
        {
            // Every check below runs without short-circuiting, so every field is written back even
            // after the first change is found.
            CReflowXml.CItemGroupList itemGroupList = this.ReflowFileXml.ItemGroupList;

            // No data changes.
            bool isChanged = false;

            // Sets  Reference_idle.
            if (this.GetStringData(itemGroupList.EquipmentInformationRB[0].ItemArray[0],
                ROW0_RB01))
            {
                // Each GetStringData call pairs an item with the grid row that UpdateData filled
                // from it.
                isChanged = true;
            }

            // Sets  Cassette_height.
            if (this.GetStringData(itemGroupList.EquipmentInformationRB[0].ItemArray[5],
                ROW2_RB06))
            {
                isChanged = true;
            }

            // Sets Air fan.
            if (this.GetStringData(itemGroupList.EquipmentInformationRB[0].ItemArray[4],
                ROW3_RB05))
            {
                isChanged = true;
            }

            // Sets MEC threshold.
            if (this.GetStringData(itemGroupList.BoardInformationRD[0].ItemArray[5],
                ROW5_RD06))
            {
                isChanged = true;
            }

            // Sets Atmosphere.
            if (this.GetStringData(itemGroupList.EquipmentInformationRB[0].ItemArray[13],
                ROW4_RB14))
            {
                isChanged = true;
            }

            // Sets labyrinth.
            if (this.GetDoubleData(itemGroupList.EquipmentInformationRB[0].ItemArray[9],
                this.textBoxLengthLabyrinth.Text))
            {
                // The text box values go through CReportTool, so the comparison and the stored
                // text follow its number formatting rather than the raw text.
                isChanged = true;
            }

            // Sets cooling.
            if (this.GetDoubleData(itemGroupList.EquipmentInformationRB[0].ItemArray[11],
                this.textBoxFanCooling.Text))
            {
                isChanged = true;
            }

            // Sets cooling.
            if (this.GetDoubleData(itemGroupList.EquipmentInformationRB[0].ItemArray[10],
                this.textBoxLengthCooling.Text))
            {
                isChanged = true;
            }

            // Zone values are written back before EquipmentToSetPoint runs, so the set-point rows
            // receive the edited fan, upper and lower values.
            isChanged = this.GetViewZoneSetting(itemGroupList.EquipmentInformationRB[1].ItemArray, isChanged);

            // Recipe settings and to settings.
            EquipmentToSetPoint();

            // Sets Size.
            if (this.GetStringData(itemGroupList.EquipmentInformationRB[0].ItemArray[12],
                ROW1_RB13))
            {
                isChanged = true;
                // Rebuilds the frame and reloads the grid from the items after the write-back, so
                // the view shows the stored values.
                this.UpdateView();
            }

            return isChanged;
        }

        /// <summary>
        /// To reflect the data in heating screen.
        /// </summary>
        /// <returns>Whether there is a change in data.</returns>
        private bool GetViewZoneSetting(CItem[] itemArray, bool isChanged)
        {
            // The zone count is read from the XML again. ZoneHeatingList needs at least this many
            // entries, or indexing it throws.
            int zoneNumber = this.NwsReport.ReflowFileXml.GetZoneCount();
            // Same index mapping as UpdateData: direct when the direction is right, counted down
            // from the end when it is left.
            if (this.NwsReport.IsDirectionRight)
            {
                // Normal management of data.
                for (int indexZone = 0; indexZone < zoneNumber; indexZone++)
                {
                    // Sets FAN.
                    if (this.GetZoneData(itemArray[ROW0_RB01], indexZone,
                        this.ZoneHeatingList[indexZone].TextBoxFanHeating.Text))
                    {
                        isChanged = true;
                    }

                    // Sets upper.
                    if (this.GetZoneData(itemArray[ROW1_RB13], indexZone,
                        this.ZoneHeatingList[indexZone].TextBoxUpperHeating.Text))
                    {
                        isChanged = true;
                    }

                    // Sets lower.
                    if (this.GetZoneData(itemArray[ROW2_RB06], indexZone,
                        this.ZoneHeatingList[indexZone].TextBoxLowerHeating.Text))
                    {
                        isChanged = true;
                    }

                    // Sets Heating area length.
                    if (this.GetZoneData(itemArray[ROW3_RB05], indexZone,
                        this.ZoneHeatingList[indexZone].TextBoxLengthHeating.Text))
                    {
                        isChanged = true;
                    }
                }
            }
            else
            {
                // Reverses data.
                int indexZone = zoneNumber;
                for (int index = 0; index < zoneNumber; index++)
                {
                    // Sets FAN.
                    indexZone--;
                    if (this.GetZoneData(itemArray[ROW0_RB01], index,
                        this.ZoneHeatingList[indexZone].TextBoxFanHeating.Text))
                    {
                        isChanged = true;
                    }

                    // Sets upper.
                    if (this.GetZoneData(itemArray[ROW1_RB13], index,
                        this.ZoneHeatingList[indexZone].TextBoxUpperHeating.Text))
                    {
                        isChanged = true;
                    }

                    // Sets lower.
                    if (this.GetZoneData(itemArray[ROW2_RB06], index,
                        this.ZoneHeatingList[indexZone].TextBoxLowerHeating.Text))
                    {
                        isChanged = true;
                    }

                    // Sets Heating area length.
                    if (this.GetZoneData(itemArray[ROW3_RB05], index,
                        this.ZoneHeatingList[indexZone].TextBoxLengthHeating.Text))
                    {
                        isChanged = true;
                    }
                }
            }

            // Returns the incoming flag ORed with any change found here, so an earlier change is
            // never cleared.
            return isChanged;
        }
      
        /// <summary>
        /// Add entry to the Recipe file.
        /// </summary>
        private void EquipmentToSetPoint()
        {
            // Copies equipment zone items 0 to 2 (fan, upper, lower, but not length) into the
            // three set-point rows of the last recipe.
            CNwsReport.CItem[] itemArrayEquipment = this.ReflowFileXml.ItemGroupList.EquipmentInformationRB[1].ItemArray;
            CNwsReport.CItem[] itemArraySetPoint = this.ReflowFileXml.ItemGroupList.SetPointRC[1].ItemArray;

            // Calculation of destination index.
            int recipeNumber = this.ReflowFileXml.GetRecipeNumber();
            int indexDestinationRow;
            // Each recipe takes a block of three set-point rows. For example, recipeNumber 2 gives
            // start row 3, so rows 3, 4 and 5 are written. Zero or fewer recipes fall back to rows
            // 0 to 2.
            if (0 < recipeNumber)
            {
                // "last row index" = "number of lines" -1
                // "line index" = "number of recipe" - 1
                // "recipe number" = "number of recipe + 2"
                // "set rows sign per recipe" = 3
                // "end of index" = ("number of recipe" - 1) * 3  + 3 - 1
                //                = "number of recipe"*3 - 1
                indexDestinationRow = 3 * (recipeNumber - 1);
            }
            else
            {
                // Forget to add recipe.
                indexDestinationRow = 0;
            }

            // Twenty columns are copied whatever the zone count, so every DataList involved must
            // hold at least 20 entries.
            for (int index = 0; index < 20; index++)
            {
                itemArraySetPoint[0 + indexDestinationRow].DataList[index] =
                    itemArrayEquipment[0].DataList[index];
                itemArraySetPoint[1 + indexDestinationRow].DataList[index] =
                    itemArrayEquipment[1].DataList[index];
                itemArraySetPoint[2 + indexDestinationRow].DataList[index] =
                    itemArrayEquipment[2].DataList[index];
            }
        }

        /// <summary>
        /// To reflect single data.
        /// </summary>
        /// <param name="item">Set values and settings.</param>
        /// <param name="row">Row of the data in the information view.</param>
        /// <returns>Whether there is a change in data.</returns>
        private bool GetStringData(CItem item, int row)
        {
            // Compares the item's first element with the value cell of the given grid row. On a
            // difference it stores the cell value as it is, without formatting, and reports a
            // change.
            if (item.DataList[0] != this.dataGridViewInformation.Rows[row].Cells[COL4_DATA].Value)
            {
                item.DataList[0] = this.dataGridViewInformation.Rows[row].Cells[COL4_DATA].Value;
                return true;
            }

            return false;
        }

        /// <summary>
        /// To reflect single data.
        /// </summary>
        /// <returns>Whether there is a change in data.</returns>
        private bool GetDoubleData(CItem item, string data)
        {
            // Compares the string form of the first element with the text through CReportTool. On
            // a difference it stores the formatted text and reports true.
            if (!CReportTool.IsEqualDoubleString(item.DataList[0].ToString(), data))
            {
                item.DataList[0] = CReportTool.FormatDoubleString(data);
                return true;
            }

            return false;
        }

        /// <summary>
        /// To reflect a single heating data.
        /// </summary>
        /// <returns>Whether there is a change in data.</returns>
        private bool GetZoneData(CItem item, int indexZone, string data)
        {
            // Same as GetDoubleData but for one zone's DataList entry, addressed by data index,
            // not list slot.
            if (!CReportTool.IsEqualDoubleString(item.DataList[indexZone].ToString(), data))
            {
                item.DataList[indexZone] = CReportTool.FormatDoubleString(data);
                return true;
            }

            return false;
        }

        /// <summary>
        /// Screen close.
        /// </summary>
        private void buttonCancel_Click(object sender, EventArgs e)
        {
            // Closes without writing anything back, so the items keep their previous values.
            this.Close();
        }

        /// <summary>
        /// Shown event.
        /// </summary>
        private void FormEquipment_Shown(object sender, EventArgs e)
        {
            // Columns are sized once the form is shown, after the grid already holds its rows.
            this.dataGridViewInformation.AutoResizeColumns();
        }

        /// <summary>
        /// The heating zone data structure.
        /// </summary>
        private class CZoneHeating
        {
            //
            // Property.
            //

            /// <summary>
            /// Gixed container heater zone.
            /// </summary>
            public GroupBox GroupBoxHeating
            {
                // Parent of the other eight controls once UpdateHeatingZone adds them. It is in
                // turn added to groupBoxMachine.
                get;
                set;
            }

            /// <summary>
            /// Image reference of a heater zone.
            /// </summary>
            public PictureBox PictureBoxHeating
            {
                get;
                set;
            }

            /// <summary>
            /// Unit reference along.
            /// </summary>
            public Label LabelLengthUnitHeating
            {
                get;
                set;
            }

            /// <summary>
            /// Lower reference of heating zone temperature units.
            /// </summary>
            public Label LabelLowerUnitHeating
            {
                get;
                set;
            }

            /// <summary>
            /// Reference temperature upper unit of heating zone.
            /// </summary>
            public Label LabelUpperUnitHeating
            {
                get;
                set;
            }

            /// <summary>
            /// FAN reference in the heating zone data settings.
            /// </summary>
            public TextBox TextBoxFanHeating
            {
                get;
                set;
            }

            /// <summary>
            /// Reference between heating zone in the data settings.
            /// </summary>
            public TextBox TextBoxLengthHeating
            {
                get;
                set;
            }

            /// <summary>
            /// Lower reference in the heating zone data settings.
            /// </summary>
            public TextBox TextBoxLowerHeating
            {
                get;
                set;
            }

            /// <summary>
            /// Upper reference in the heating zone data settings.
            /// </summary>
            public TextBox TextBoxUpperHeating
            {
                get;
                set;
            }

            //
            // Operation.
            //

            /// <summary>
            /// Construction.
            /// </summary>
            public CZoneHeating(GroupBox groupBox, PictureBox pictureBox,
                Label labelLengthUnit, Label labelLowerUnit, Label labelUpperUnit, 
                TextBox textBoxFan, TextBox textBoxLength, TextBox textBoxLower, TextBox textBoxUpper)
            {
                // Each template control is copied, not shared, so the designer controls keep their
                // own parent.
                this.GroupBoxHeating = CZoneHeating.CloneGroupBox(groupBox);
                this.PictureBoxHeating = CZoneHeating.ClonePictureBox(pictureBox);
                this.LabelLengthUnitHeating = CZoneHeating.CloneLabel(labelLengthUnit);
                this.LabelLowerUnitHeating = CZoneHeating.CloneLabel(labelLowerUnit);
                this.LabelUpperUnitHeating = CZoneHeating.CloneLabel(labelUpperUnit);
                this.TextBoxFanHeating = CZoneHeating.CloneTextBox(textBoxFan);
                this.TextBoxLengthHeating = CZoneHeating.CloneTextBox(textBoxLength);
                this.TextBoxLowerHeating = CZoneHeating.CloneTextBox(textBoxLower);
                this.TextBoxUpperHeating = CZoneHeating.CloneTextBox(textBoxUpper);
            }

            /// <summary>
            /// Construction.
            /// </summary>
            public CZoneHeating(CZoneHeating source)
            {
                // Copies every control of another zone again, giving a second set with no parents.
                this.GroupBoxHeating = CZoneHeating.CloneGroupBox(source.GroupBoxHeating);
                this.PictureBoxHeating = CZoneHeating.ClonePictureBox(source.PictureBoxHeating);
                this.LabelLengthUnitHeating = CZoneHeating.CloneLabel(source.LabelLengthUnitHeating);
                this.LabelLowerUnitHeating = CZoneHeating.CloneLabel(source.LabelLowerUnitHeating);
                this.LabelUpperUnitHeating = CZoneHeating.CloneLabel(source.LabelUpperUnitHeating);
                this.TextBoxFanHeating = CZoneHeating.CloneTextBox(source.TextBoxFanHeating);
                this.TextBoxLengthHeating = CZoneHeating.CloneTextBox(source.TextBoxLengthHeating);
                this.TextBoxLowerHeating = CZoneHeating.CloneTextBox(source.TextBoxLowerHeating);
                this.TextBoxUpperHeating = CZoneHeating.CloneTextBox(source.TextBoxUpperHeating);
            }

            /// <summary>
            /// Clone the GroupBox.
            /// </summary>
            /// <param name="source">GroupBox used as cloning source.</param>
            /// <returns>Clone GroupBox.</returns>
            public static GroupBox CloneGroupBox(GroupBox source)
            {
                // Copies only Anchor, Location, Size, TabIndex and Text. Visible, Font and
                // children are not copied, so the new box starts visible and empty.
                GroupBox target = new GroupBox
                {
                    Anchor = source.Anchor,
                    Location = new Point(source.Location.X, source.Location.Y),
                    Size = new Size(source.Size.Width, source.Size.Height),
                    TabIndex = source.TabIndex,
                    Text = source.Text
                };
                return target;
            }
           
            /// <summary>
            /// Clone the PictureBox.
            /// </summary>
            /// <param name="source">PictureBox used as cloning source.</param>
            /// <returns>Clone PictureBox.</returns>
            public static PictureBox ClonePictureBox(PictureBox source)
            {
                // The Image reference is shared with the source, so all zone pictures show the
                // same image object.
                PictureBox target = new PictureBox
                {
                    Image = source.Image,
                    Anchor = source.Anchor,
                    Location = new Point(source.Location.X, source.Location.Y),
                    Size = new Size(source.Size.Width, source.Size.Height),
                    TabIndex = source.TabIndex,
                    Text = source.Text
                };
                return target;
            }
           
            /// <summary>
            /// Clone the Label.
            /// </summary>
            /// <param name="source">Label used as cloning source.</param>
            /// <returns>Clone Label.</returns>
            public static Label CloneLabel(Label source)
            {
                // AutoSize is not copied and a Label made in code starts with it off, so the copy
                // keeps the source's measured Size.
                Label target = new Label
                {
                    Anchor = source.Anchor,
                    Location = new Point(source.Location.X, source.Location.Y),
                    Size = new Size(source.Size.Width, source.Size.Height),
                    TabIndex = source.TabIndex,
                    Text = source.Text
                };
                return target;
            }
            
            /// <summary>
            /// Clone the TextBox.
            /// </summary>
            /// <param name="source">TextBox used as cloning source.</param>
            /// <returns>Clone TextBox.</returns>
            public static TextBox CloneTextBox(TextBox source)
            {
                // Text is copied as well. The designer template text boxes have no text set, so
                // copies start empty until UpdateData fills them.
                TextBox target = new TextBox
                {
                    Anchor = source.Anchor,
                    Location = new Point(source.Location.X, source.Location.Y),
                    Size = new Size(source.Size.Width, source.Size.Height),
                    TabIndex = source.TabIndex,
                    Text = source.Text
                };
                return target;
            }
        }
    }
}
