/*
 * Fills the form's banded grid with the manual work data and, when no filter code is set, builds
 * the whole grid layout. The layout has a fixed leading band, one band for each day of the period,
 * three more bands after the days, and the columns inside each band. Before any layout is built,
 * the starting widths of the four non-day bands are increased by a numeric field taken from
 * matching rows of one dataset table. The layout steps run in a set order: create the grid, then
 * every band, then the columns attached to those bands, then bind the data and attach a cell-style
 * handler. The day bands and their columns are made in two separate loops over the same day
 * numbers, linked only by a band name built from a prefix and the day.
 */
using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using GARRERIA.Base.Controls;
using GARRERIA.Base.Forms;
using Microsoft.Practices.EnterpriseLibrary.Global.Utilities;
using Resources;
using System;
using System.Data;
using System.Drawing;

namespace GARRERIA.HRMUI.TimeKeeping
{
    public partial class FrmHr_Time_Work_Manual : FrmBaseForm
    {
        /// <summary>
        /// Reads its inputs from fields of the form. ObjectHolder.Value gives the data and
        /// workManual.DataSet gives the tables and field info. filterCode decides whether layout is
        /// built, PeriodStart and PeriodEnd give the days, and totalMinutes sets the day band
        /// width.
        /// </summary>
        private void LoadManualWorkGrid()
        {
            // The data source is set on every call, before the filterCode check, so a call with a
            // non-empty filterCode still changes the data shown even though it skips all the
            // layout work below.
            grid.DataSource = ObjectHolder.Value;

            // columnWidth is multiplied by totalMinutes further down to give the width of every
            // day band.
            int columnWidth = IntConstants.Get(262792);
            // iNumber is read as text from a system variable and then parsed, so a value that is
            // not a whole number makes Convert.ToInt32 throw before any layout is built. It is the
            // precision given to the two numeric columns of every day band.
            int iNumber = Convert.ToInt32(GARRERIAMain.SystemVars[StringTable.Get(88923)].ToString());
            // Starting widths of th1 to th4. The loop below adds row values onto them, and the
            // results become the widths of the matching bands.
            int th1Width = IntConstants.Get(262796);
            int th2Width = IntConstants.Get(262800);
            int th3Width = IntConstants.Get(262804);
            int th4Width = IntConstants.Get(262808);

            // Four lists used to place each row of the width table into one of the four bands.
            string sNgayLT = StringTable.Get(651319);
            string sNgayT7 = StringTable.Get(688805);
            string sNgayCN = StringTable.Get(689143);
            string sNgayLeNghi = StringTable.Get(689749);

            // Each row is tested against the lists in the order th1, th2, th3, th4 through an
            // else-if chain. A row that Functions.InList matches with sNgayLT is never checked
            // against the later lists, even when its Int16 test then fails and it adds nothing.
            foreach (DataRow dr in workManual.DataSet.Tables[StringTable.Get(313705)].Rows)
            {
                if (Functions.InList(dr[StringTable.Get(383861)].ToString(), sNgayLT))
                {
                    // Matching the list is not enough: a row counts only when its Int16 field also
                    // equals the constant set for that band. Each band has its own constant.
                    if (ShortCast.CastToInt16(dr[StringTable.Get(313743)]) == IntConstants.Get(262812))
                    {
                        // Worked example: if th1Width started at 100 and two rows passed both
                        // tests with values 80 and 60, th1Width would end at 240. That value is
                        // later given to th1.
                        th1Width = th1Width + IntUnboxer.ToInt32(dr[StringTable.Get(314453)]);
                    }
                }
                else if (Functions.InList(dr[StringTable.Get(383861)].ToString(), sNgayT7))
                {
                    if (ShortCast.CastToInt16(dr[StringTable.Get(313743)]) == IntConstants.Get(262816))
                    {
                        th2Width = th2Width + IntUnboxer.ToInt32(dr[StringTable.Get(314453)]);
                    }
                }
                else if (Functions.InList(dr[StringTable.Get(383861)].ToString(), sNgayCN))
                {
                    if (ShortCast.CastToInt16(dr[StringTable.Get(313743)]) == IntConstants.Get(262820))
                    {
                        th3Width = th3Width + IntUnboxer.ToInt32(dr[StringTable.Get(314453)]);
                    }
                }
                else if (Functions.InList(dr[StringTable.Get(383861)].ToString(), sNgayLeNghi))
                {
                    if (ShortCast.CastToInt16(dr[StringTable.Get(313743)]) == IntConstants.Get(262824))
                    {
                        th4Width = th4Width + IntUnboxer.ToInt32(dr[StringTable.Get(314453)]);
                    }
                }
            }

            // All layout work runs only when filterCode is empty. The widths summed above are used
            // only inside this branch.
            if (filterCode.Length == 0)
            {
                // The grid is created from the dataset and its named table before any band or
                // column is added to it.
                grid.CreateGrid(workManual.DataSet, workManual.DataSet.Tables[StringTable.Get(141033)], StringTable.Get(141033));
                // th1 is the leading band. Its header font, alignment and wrap come from
                // constants, and it later receives the first eight columns.
                GridBand th1 = grid.CreateBand(StringTable.Get(313831), GARRERIAMain.ResourceManager[StringTable.Get(689856), StringTable.Get(313951)], IntConstants.Get(262828) != 0);
                th1.AppearanceHeader.Font = new Font(StringTable.Get(2050), IntConstants.FloatResources(262832), (FontStyle)IntConstants.Get(262836));
                th1.AppearanceHeader.Options.UseFont = IntConstants.Get(262840) != 0;
                th1.AppearanceHeader.Options.UseTextOptions = IntConstants.Get(262844) != 0;
                th1.AppearanceHeader.TextOptions.HAlignment = (DevExpress.Utils.HorzAlignment)IntConstants.Get(262848);
                th1.AppearanceHeader.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(262852);

                // th1 gets a fixed style, a row count and caption visibility from constants, plus
                // the width summed from the table above.
                th1.OptionsBand.FixedWidth = IntConstants.Get(262856) != 0;
                th1.RowCount = IntConstants.Get(262860);
                th1.Fixed = (DevExpress.XtraGrid.Columns.FixedStyle)IntConstants.Get(262864);
                th1.Width = th1Width;
                th1.OptionsBand.ShowCaption = IntConstants.Get(262868) != 0;

                // First loop: one band per day number, from PeriodStart.Day through PeriodEnd.Day
                // inclusive. If PeriodEnd.Day is the smaller number, no day band is made, and the
                // second loop below adds no day columns either.
                int i = PeriodStart.Day;
                string sTenthu;
                while (i <= PeriodEnd.Day)
                {
                    // sTenthu is reset on each pass. A day whose DayOfWeek matches none of the
                    // seven constants therefore gets an empty name instead of the previous day's
                    // name.
                    sTenthu = string.Empty;
                    // Each date is built from PeriodStart's year and month with day i. PeriodEnd
                    // supplies only its day number.
                    DateTime dtNgaytrongngay = new DateTime(PeriodStart.Year, PeriodStart.Month, i);
                    // Seven branches each compare the date's DayOfWeek with a constant and, on a
                    // match, pick a resource string that becomes part of the band caption.
                    if (dtNgaytrongngay.DayOfWeek.Equals((DayOfWeek)IntConstants.Get(262872)))
                    {
                        sTenthu = GARRERIAMain.ResourceManager[StringTable.Get(314173), StringTable.Get(314173)];
                    }
                    else if (dtNgaytrongngay.DayOfWeek.Equals((DayOfWeek)IntConstants.Get(262876)))
                    {
                        sTenthu = GARRERIAMain.ResourceManager[StringTable.Get(314186), StringTable.Get(314186)];
                    }
                    else if (dtNgaytrongngay.DayOfWeek.Equals((DayOfWeek)IntConstants.Get(262880)))
                    {
                        sTenthu = GARRERIAMain.ResourceManager[StringTable.Get(314201), StringTable.Get(314201)];
                    }
                    else if (dtNgaytrongngay.DayOfWeek.Equals((DayOfWeek)IntConstants.Get(262884)))
                    {
                        sTenthu = GARRERIAMain.ResourceManager[StringTable.Get(314220), StringTable.Get(314220)];
                    }
                    else if (dtNgaytrongngay.DayOfWeek.Equals((DayOfWeek)IntConstants.Get(262888)))
                    {
                        sTenthu = GARRERIAMain.ResourceManager[StringTable.Get(314237), StringTable.Get(314237)];
                    }
                    else if (dtNgaytrongngay.DayOfWeek.Equals((DayOfWeek)IntConstants.Get(262892)))
                    {
                        sTenthu = GARRERIAMain.ResourceManager[StringTable.Get(314250), StringTable.Get(314250)];
                    }
                    else if (dtNgaytrongngay.DayOfWeek.Equals((DayOfWeek)IntConstants.Get(262896)))
                    {
                        sTenthu = GARRERIAMain.ResourceManager[StringTable.Get(314267), StringTable.Get(314267)];
                    }

                    // The band name is a fixed prefix plus the day number, and the second loop
                    // finds the band again by rebuilding this same name. The caption joins the day
                    // number, a separator, and a resource looked up with a prefix plus sTenthu.
                    GridBand bd = grid.CreateBand(StringTable.Get(314280) + i, i + StringTable.Get(26727) + GARRERIAMain.ResourceManager[StringTable.Get(314289) + sTenthu, sTenthu], IntConstants.Get(262900) != 0);
                    bd.AppearanceHeader.Font = new Font(StringTable.Get(2050), IntConstants.FloatResources(262904), (FontStyle)IntConstants.Get(262908));
                    bd.AppearanceHeader.Options.UseFont = IntConstants.Get(262912) != 0;
                    bd.AppearanceHeader.Options.UseTextOptions = IntConstants.Get(262916) != 0;
                    bd.AppearanceHeader.TextOptions.HAlignment = (DevExpress.Utils.HorzAlignment)IntConstants.Get(262920);
                    bd.AppearanceHeader.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(262924);
                    bd.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
                    // Every day band gets the same width, however many columns it later holds. For
                    // example, with columnWidth 3 and totalMinutes 20, each day band is 60 wide.
                    bd.Width = columnWidth * totalMinutes;

                    // This step and the step in the second loop come from different constants.
                    // They must produce the same day numbers, or the second loop asks for a band
                    // name that was never created.
                    i += IntConstants.Get(262928);
                }

                // th2, th3 and th4 are created after the day bands, and each takes the width
                // summed for it from the table rows.
                GridBand th2 = grid.CreateBand(StringTable.Get(652017), GARRERIAMain.ResourceManager[StringTable.Get(689947), StringTable.Get(690036)], IntConstants.Get(262932) != 0);
                th2.AppearanceHeader.Font = new Font(StringTable.Get(2050), IntConstants.FloatResources(262936), (FontStyle)IntConstants.Get(262940));
                th2.AppearanceHeader.Options.UseFont = IntConstants.Get(262944) != 0;
                th2.AppearanceHeader.Options.UseTextOptions = IntConstants.Get(262948) != 0;
                th2.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
                th2.AppearanceHeader.TextOptions.HAlignment = (DevExpress.Utils.HorzAlignment)IntConstants.Get(262952);
                th2.AppearanceHeader.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(262956);
                // th2, unlike th1, th3 and th4, gets no caption visibility setting here.
                th2.Width = th2Width;

                GridBand th3 = grid.CreateBand(StringTable.Get(690077), GARRERIAMain.ResourceManager[StringTable.Get(690102), StringTable.Get(690191)], IntConstants.Get(262960) != 0);
                th3.AppearanceHeader.Font = new Font(StringTable.Get(2050), IntConstants.FloatResources(262964), (FontStyle)IntConstants.Get(262968));
                th3.AppearanceHeader.Options.UseFont = IntConstants.Get(262972) != 0;
                th3.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
                th3.AppearanceHeader.Options.UseTextOptions = IntConstants.Get(262976) != 0;
                th3.AppearanceHeader.TextOptions.HAlignment = (DevExpress.Utils.HorzAlignment)IntConstants.Get(262980);
                th3.AppearanceHeader.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(262984);
                // th3 and th4 set caption visibility from a constant, as th1 does.
                th3.OptionsBand.ShowCaption = IntConstants.Get(262988) != 0;
                th3.Width = th3Width;

                GridBand th4 = grid.CreateBand(StringTable.Get(652176), GARRERIAMain.ResourceManager[StringTable.Get(690246), StringTable.Get(1894)], IntConstants.Get(262992) != 0);
                th4.AppearanceHeader.Font = new Font(StringTable.Get(2050), IntConstants.FloatResources(262996), (FontStyle)IntConstants.Get(263000));
                th4.AppearanceHeader.Options.UseFont = IntConstants.Get(263004) != 0;
                th4.AppearanceHeader.ForeColor = System.Drawing.Color.Black;
                th4.AppearanceHeader.Options.UseTextOptions = IntConstants.Get(263008) != 0;
                th4.AppearanceHeader.TextOptions.HAlignment = (DevExpress.Utils.HorzAlignment)IntConstants.Get(263012);
                th4.AppearanceHeader.TextOptions.WordWrap = (DevExpress.Utils.WordWrap)IntConstants.Get(263016);
                th4.OptionsBand.ShowCaption = IntConstants.Get(263020) != 0;
                th4.Width = th4Width;

                // Columns are attached only after every band exists, because each call names its
                // band. th1 receives one numeric field followed by seven text fields, and the last
                // two constants of each call are passed on to the grid helper.
                grid.SetNumberColumn(workManual.GetFieldInfo(StringTable.Get(401856)), IntConstants.Get(263024), th1, IntConstants.Get(263028), IntConstants.Get(263032));
                grid.SetTextColumn(workManual.GetFieldInfo(StringTable.Get(3509)), IntConstants.Get(263036) != 0, th1, IntConstants.Get(263040), IntConstants.Get(263044));
                grid.SetTextColumn(workManual.GetFieldInfo(StringTable.Get(10391)), IntConstants.Get(263048) != 0, th1, IntConstants.Get(263052), IntConstants.Get(263056));
                grid.SetTextColumn(workManual.GetFieldInfo(StringTable.Get(3199)), IntConstants.Get(263060) != 0, th1, IntConstants.Get(263064), IntConstants.Get(263068));
                grid.SetTextColumn(workManual.GetFieldInfo(StringTable.Get(3162)), IntConstants.Get(263072) != 0, th1, IntConstants.Get(263076), IntConstants.Get(263080));
                grid.SetTextColumn(workManual.GetFieldInfo(StringTable.Get(5273)), IntConstants.Get(263084) != 0, th1, IntConstants.Get(263088), IntConstants.Get(263092));
                grid.SetTextColumn(workManual.GetFieldInfo(StringTable.Get(1110)), IntConstants.Get(263096) != 0, th1, IntConstants.Get(263100), IntConstants.Get(263104));
                grid.SetTextColumn(workManual.GetFieldInfo(StringTable.Get(4996)), IntConstants.Get(263108) != 0, th1, IntConstants.Get(263112), IntConstants.Get(263116));

                // Second loop: the same day range again, this time filling each day band with its
                // columns.
                i = PeriodStart.Day;
                while (i <= PeriodEnd.Day)
                {
                    // The band is found by the prefix-plus-day name given in the first loop, so
                    // any change to that name must be made in both places.
                    GridBand th1_bd1 = ((BandedGridView)grid.ViewAdv).Bands[StringTable.Get(314280) + i];
                    // Per-day fields are named by a prefix plus the day number. The dataset must
                    // therefore hold one field of each kind for every day in the range. The two
                    // numeric fields use iNumber from the system variable.
                    grid.SetNumberColumn(workManual.GetFieldInfo(StringTable.Get(690321) + i), iNumber, th1_bd1, IntConstants.Get(263120), IntConstants.Get(263124));
                    grid.SetNumberColumn(workManual.GetFieldInfo(StringTable.Get(313775) + i), iNumber, th1_bd1, IntConstants.Get(263128), IntConstants.Get(263132));
                    grid.SetTextColumn(workManual.GetFieldInfo(StringTable.Get(690340) + i), IntConstants.Get(263136) != 0, th1_bd1, IntConstants.Get(263140), IntConstants.Get(263144));

                    i += IntConstants.Get(263148);
                }

                // th2 gets thirteen numeric fields, each with its own precision constant.
                grid.SetNumberColumn(workManual.GetFieldInfo(StringTable.Get(690373)), IntConstants.Get(263152), th2, IntConstants.Get(263156), IntConstants.Get(263160));
                grid.SetNumberColumn(workManual.GetFieldInfo(StringTable.Get(690412)), IntConstants.Get(263164), th2, IntConstants.Get(263168), IntConstants.Get(263172));
                grid.SetNumberColumn(workManual.GetFieldInfo(StringTable.Get(690429)), IntConstants.Get(263176), th2, IntConstants.Get(263180), IntConstants.Get(263184));
                grid.SetNumberColumn(workManual.GetFieldInfo(StringTable.Get(690446)), IntConstants.Get(263188), th2, IntConstants.Get(263192), IntConstants.Get(263196));
                grid.SetNumberColumn(workManual.GetFieldInfo(StringTable.Get(690463)), IntConstants.Get(263200), th2, IntConstants.Get(263204), IntConstants.Get(263208));
                grid.SetNumberColumn(workManual.GetFieldInfo(StringTable.Get(690486)), IntConstants.Get(263212), th2, IntConstants.Get(263216), IntConstants.Get(263220));
                grid.SetNumberColumn(workManual.GetFieldInfo(StringTable.Get(690509)), IntConstants.Get(263224), th2, IntConstants.Get(263228), IntConstants.Get(263232));
                grid.SetNumberColumn(workManual.GetFieldInfo(StringTable.Get(690532)), IntConstants.Get(263236), th2, IntConstants.Get(263240), IntConstants.Get(263244));
                grid.SetNumberColumn(workManual.GetFieldInfo(StringTable.Get(690555)), IntConstants.Get(263248), th2, IntConstants.Get(263252), IntConstants.Get(263256));
                grid.SetNumberColumn(workManual.GetFieldInfo(StringTable.Get(690578)), IntConstants.Get(263260), th2, IntConstants.Get(263264), IntConstants.Get(263268));
                grid.SetNumberColumn(workManual.GetFieldInfo(StringTable.Get(690601)), IntConstants.Get(263272), th2, IntConstants.Get(263276), IntConstants.Get(263280));
                grid.SetNumberColumn(workManual.GetFieldInfo(StringTable.Get(690624)), IntConstants.Get(263284), th2, IntConstants.Get(263288), IntConstants.Get(263292));
                grid.SetNumberColumn(workManual.GetFieldInfo(StringTable.Get(690647)), IntConstants.Get(263296), th2, IntConstants.Get(263300), IntConstants.Get(263304));

                // th3 gets eighteen numeric fields, set up the same way.
                grid.SetNumberColumn(workManual.GetFieldInfo(StringTable.Get(690670)), IntConstants.Get(263308), th3, IntConstants.Get(263312), IntConstants.Get(263316));
                grid.SetNumberColumn(workManual.GetFieldInfo(StringTable.Get(690695)), IntConstants.Get(263320), th3, IntConstants.Get(263324), IntConstants.Get(263328));
                grid.SetNumberColumn(workManual.GetFieldInfo(StringTable.Get(690720)), IntConstants.Get(263332), th3, IntConstants.Get(263336), IntConstants.Get(263340));
                grid.SetNumberColumn(workManual.GetFieldInfo(StringTable.Get(690745)), IntConstants.Get(263344), th3, IntConstants.Get(263348), IntConstants.Get(263352));
                grid.SetNumberColumn(workManual.GetFieldInfo(StringTable.Get(690776)), IntConstants.Get(263356), th3, IntConstants.Get(263360), IntConstants.Get(263364));
                grid.SetNumberColumn(workManual.GetFieldInfo(StringTable.Get(690807)), IntConstants.Get(263368), th3, IntConstants.Get(263372), IntConstants.Get(263376));
                grid.SetNumberColumn(workManual.GetFieldInfo(StringTable.Get(690838)), IntConstants.Get(263380), th3, IntConstants.Get(263384), IntConstants.Get(263388));
                grid.SetNumberColumn(workManual.GetFieldInfo(StringTable.Get(690873)), IntConstants.Get(263392), th3, IntConstants.Get(263396), IntConstants.Get(263400));
                grid.SetNumberColumn(workManual.GetFieldInfo(StringTable.Get(690902)), IntConstants.Get(263404), th3, IntConstants.Get(263408), IntConstants.Get(263412));
                grid.SetNumberColumn(workManual.GetFieldInfo(StringTable.Get(690933)), IntConstants.Get(263416), th3, IntConstants.Get(263420), IntConstants.Get(263424));
                grid.SetNumberColumn(workManual.GetFieldInfo(StringTable.Get(690964)), IntConstants.Get(263428), th3, IntConstants.Get(263432), IntConstants.Get(263436));
                grid.SetNumberColumn(workManual.GetFieldInfo(StringTable.Get(690995)), IntConstants.Get(263440), th3, IntConstants.Get(263444), IntConstants.Get(263448));
                grid.SetNumberColumn(workManual.GetFieldInfo(StringTable.Get(691030)), IntConstants.Get(263452), th3, IntConstants.Get(263456), IntConstants.Get(263460));
                grid.SetNumberColumn(workManual.GetFieldInfo(StringTable.Get(691059)), IntConstants.Get(263464), th3, IntConstants.Get(263468), IntConstants.Get(263472));
                grid.SetNumberColumn(workManual.GetFieldInfo(StringTable.Get(691090)), IntConstants.Get(263476), th3, IntConstants.Get(263480), IntConstants.Get(263484));
                grid.SetNumberColumn(workManual.GetFieldInfo(StringTable.Get(691121)), IntConstants.Get(263488), th3, IntConstants.Get(263492), IntConstants.Get(263496));
                grid.SetNumberColumn(workManual.GetFieldInfo(StringTable.Get(691152)), IntConstants.Get(263500), th3, IntConstants.Get(263504), IntConstants.Get(263508));
                grid.SetNumberColumn(workManual.GetFieldInfo(StringTable.Get(691187)), IntConstants.Get(263512), th3, IntConstants.Get(263516), IntConstants.Get(263520));

                // th4 gets, in this order, two text fields, a check field, a multi-column combo
                // and two numeric fields.
                grid.SetTextColumn(workManual.GetFieldInfo(StringTable.Get(4591)), IntConstants.Get(263524) != 0, th4, IntConstants.Get(263528), IntConstants.Get(263532));
                grid.SetTextColumn(workManual.GetFieldInfo(StringTable.Get(42156)), IntConstants.Get(263536) != 0, th4, IntConstants.Get(263540), IntConstants.Get(263544));
                grid.SetCheckColumn(workManual.GetFieldInfo(StringTable.Get(645624)), th4, IntConstants.Get(263548), IntConstants.Get(263552));
                // The combo takes its choices from another table of the same dataset. The call
                // passes two field names of that table, plus a combo type and a flag from
                // constants.
                grid.SetComboMultiColumn(workManual.GetFieldInfo(StringTable.Get(691216)), workManual.DataSet.Tables[StringTable.Get(136806)], StringTable.Get(285142), StringTable.Get(285115), (ComboComType)IntConstants.Get(263556), IntConstants.Get(263560) != 0, th4, IntConstants.Get(263564), IntConstants.Get(263568));

                grid.SetNumberColumn(workManual.GetFieldInfo(StringTable.Get(691223)), IntConstants.Get(263572), th4, IntConstants.Get(263576), IntConstants.Get(263580));
                grid.SetNumberColumn(workManual.GetFieldInfo(StringTable.Get(691240)), IntConstants.Get(263584), th4, IntConstants.Get(263588), IntConstants.Get(263592));

                // Data is bound only after every band and column is set up, and the cell-style
                // handler is added right after binding.
                grid.BindData();

                ((GridView)grid.ViewAdv).RowCellStyle += new RowCellStyleEventHandler(OnRowCellStyle);
            }
        }
    }
}
