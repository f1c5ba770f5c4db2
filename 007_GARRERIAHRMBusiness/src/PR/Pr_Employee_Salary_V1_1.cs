/*
 * Builds the column list for this salary object as FieldInfo entries in the base class's
 * FieldCollection. LoadFields starts a new list and adds a long fixed run of named columns. It
 * then appends one column for each entry of ARR_LIST_COLUMN_TMP reached by a stepped index, and
 * ends by setting the base ExcludedFieldList string. Every column goes through the private
 * AddField helper, which turns two integer keys into a DbType and a boolean flag and asks the main
 * object's FieldManager to build the FieldInfo. The state shared between the two methods is the
 * base object's FieldCollection, TableName and GARRERIAMain, all reached through base.
 */
namespace GARRERIA.HRMBusiness.PR
{
    using GARRERIA.Base.Classes;
    using GARRERIA.Base.Systems;
    using System.Collections.Generic;
    using System.Data;

    public partial class Pr_Employee_Salary_V1 : ObjectBase
    {
        /// <summary>
        /// Overrides the base hook that fills FieldCollection. The work runs in three phases: reset
        /// the list, add the fixed and then the array-driven columns, and set the exclusion string.
        /// Nothing here catches exceptions, so a failure inside AddField (for example the cast or
        /// the FieldManager lookup) stops the load part way. FieldCollection is then left holding
        /// only the columns added before the failing call.
        /// </summary>
        public override void LoadFields()
        {
            // Assigning a new empty list first means a second call to LoadFields rebuilds the
            // collection from scratch. Without it, AddField would append every column again onto
            // the list left by the earlier call, because AddField only ever calls Add.
            base.FieldCollection = new System.Collections.Generic.List<GARRERIA.Base.Systems.FieldInfo>();
            // Each fixed column passes a name taken from A.StringTable.Get and two integer keys
            // for AddField. In this block the first key of each call is 8 above the one before and
            // the second key is always the first plus 4. The resulting FieldCollection order is
            // exactly the order of these calls.
            AddField(A.StringTable.Get(7285), 296120, 296124);
            AddField(A.StringTable.Get(36463), 296128, 296132);
            AddField(A.StringTable.Get(36984), 296136, 296140);
            AddField(A.StringTable.Get(38149), 296144, 296148);
            AddField(A.StringTable.Get(271501), 296152, 296156);
            AddField(A.StringTable.Get(1247911), 296160, 296164);
            AddField(A.StringTable.Get(94610), 296168, 296172);
            AddField(A.StringTable.Get(312404), 296176, 296180);
            AddField(A.StringTable.Get(36334), 296184, 296188);
            AddField(A.StringTable.Get(12172), 296192, 296196);
            AddField(A.StringTable.Get(375924), 296200, 296204);
            AddField(A.StringTable.Get(2488310), 296208, 296212);
            AddField(A.StringTable.Get(12238), 296216, 296220);
            AddField(A.StringTable.Get(12261), 296224, 296228);
            AddField(A.StringTable.Get(38365), 296232, 296236);
            AddField(A.StringTable.Get(95608), 296240, 296244);
            AddField(A.StringTable.Get(174735), 296248, 296252);
            AddField(A.StringTable.Get(38328), 296256, 296260);
            AddField(A.StringTable.Get(1099197), 296264, 296268);
            AddField(A.StringTable.Get(79346), 296272, 296276);
            AddField(A.StringTable.Get(79365), 296280, 296284);
            AddField(A.StringTable.Get(2984578), 296288, 296292);
            AddField(A.StringTable.Get(2488279), 296296, 296300);
            AddField(A.StringTable.Get(12311), 296304, 296308);
            AddField(A.StringTable.Get(2984611), 296312, 296316);
            AddField(A.StringTable.Get(2984632), 296320, 296324);
            AddField(A.StringTable.Get(2984653), 296328, 296332);
            AddField(A.StringTable.Get(2484604), 296336, 296340);
            AddField(A.StringTable.Get(2485468), 296344, 296348);
            AddField(A.StringTable.Get(2485491), 296352, 296356);
            AddField(A.StringTable.Get(2484680), 296360, 296364);
            AddField(A.StringTable.Get(2484707), 296368, 296372);
            AddField(A.StringTable.Get(2484771), 296376, 296380);
            AddField(A.StringTable.Get(2484820), 296384, 296388);
            AddField(A.StringTable.Get(2484730), 296392, 296396);
            AddField(A.StringTable.Get(2484865), 296400, 296404);
            AddField(A.StringTable.Get(2484896), 296408, 296412);
            AddField(A.StringTable.Get(2484931), 296416, 296420);
            AddField(A.StringTable.Get(2484966), 296424, 296428);
            AddField(A.StringTable.Get(2485001), 296432, 296436);
            AddField(A.StringTable.Get(2485211), 296440, 296444);
            AddField(A.StringTable.Get(2485036), 296448, 296452);
            AddField(A.StringTable.Get(2485071), 296456, 296460);
            AddField(A.StringTable.Get(2485106), 296464, 296468);
            AddField(A.StringTable.Get(2485141), 296472, 296476);
            AddField(A.StringTable.Get(2485248), 296480, 296484);
            AddField(A.StringTable.Get(2485176), 296488, 296492);
            AddField(A.StringTable.Get(2485285), 296496, 296500);
            AddField(A.StringTable.Get(2488153), 296504, 296508);
            AddField(A.StringTable.Get(2488160), 296512, 296516);
            AddField(A.StringTable.Get(2488146), 296520, 296524);
            AddField(A.StringTable.Get(2971314), 296528, 296532);
            AddField(A.StringTable.Get(2984674), 296536, 296540);
            AddField(A.StringTable.Get(2971327), 296544, 296548);
            AddField(A.StringTable.Get(2984691), 296552, 296556);
            AddField(A.StringTable.Get(2984708), 296560, 296564);
            AddField(A.StringTable.Get(2984721), 296568, 296572);
            AddField(A.StringTable.Get(2984738), 296576, 296580);
            AddField(A.StringTable.Get(2488169), 296584, 296588);
            AddField(A.StringTable.Get(2488202), 296592, 296596);
            AddField(A.StringTable.Get(2984757), 296600, 296604);
            AddField(A.StringTable.Get(2984768), 296608, 296612);
            AddField(A.StringTable.Get(2984783), 296616, 296620);
            AddField(A.StringTable.Get(2055227), 296624, 296628);
            AddField(A.StringTable.Get(2055250), 296632, 296636);
            AddField(A.StringTable.Get(2055273), 296640, 296644);
            AddField(A.StringTable.Get(2055296), 296648, 296652);
            AddField(A.StringTable.Get(2055319), 296656, 296660);
            AddField(A.StringTable.Get(2055342), 296664, 296668);
            AddField(A.StringTable.Get(2055365), 296672, 296676);
            AddField(A.StringTable.Get(2055388), 296680, 296684);
            AddField(A.StringTable.Get(2055411), 296688, 296692);
            AddField(A.StringTable.Get(2055434), 296696, 296700);
            AddField(A.StringTable.Get(2055459), 296704, 296708);
            AddField(A.StringTable.Get(2055484), 296712, 296716);
            AddField(A.StringTable.Get(2055509), 296720, 296724);
            AddField(A.StringTable.Get(2055534), 296728, 296732);
            AddField(A.StringTable.Get(2488653), 296736, 296740);
            AddField(A.StringTable.Get(2488678), 296744, 296748);
            AddField(A.StringTable.Get(2488703), 296752, 296756);
            AddField(A.StringTable.Get(2488728), 296760, 296764);
            AddField(A.StringTable.Get(2488753), 296768, 296772);
            AddField(A.StringTable.Get(2488778), 296776, 296780);
            AddField(A.StringTable.Get(2984794), 296784, 296788);
            AddField(A.StringTable.Get(2486247), 296792, 296796);
            AddField(A.StringTable.Get(2486264), 296800, 296804);
            AddField(A.StringTable.Get(2486281), 296808, 296812);
            AddField(A.StringTable.Get(2486298), 296816, 296820);
            AddField(A.StringTable.Get(2486315), 296824, 296828);
            AddField(A.StringTable.Get(2486332), 296832, 296836);
            AddField(A.StringTable.Get(2486349), 296840, 296844);
            AddField(A.StringTable.Get(2486366), 296848, 296852);
            AddField(A.StringTable.Get(2486383), 296856, 296860);
            AddField(A.StringTable.Get(2984811), 296864, 296868);
            AddField(A.StringTable.Get(2984860), 296872, 296876);
            AddField(A.StringTable.Get(2984913), 296880, 296884);
            AddField(A.StringTable.Get(2984962), 296888, 296892);
            AddField(A.StringTable.Get(2985017), 296896, 296900);
            AddField(A.StringTable.Get(2985060), 296904, 296908);
            AddField(A.StringTable.Get(2985111), 296912, 296916);
            AddField(A.StringTable.Get(2985156), 296920, 296924);
            AddField(A.StringTable.Get(2985205), 296928, 296932);
            AddField(A.StringTable.Get(1034735), 296936, 296940);
            AddField(A.StringTable.Get(1034750), 296944, 296948);
            AddField(A.StringTable.Get(1034765), 296952, 296956);
            AddField(A.StringTable.Get(1034780), 296960, 296964);
            AddField(A.StringTable.Get(1034795), 296968, 296972);
            AddField(A.StringTable.Get(1034810), 296976, 296980);
            AddField(A.StringTable.Get(1034825), 296984, 296988);
            AddField(A.StringTable.Get(1034840), 296992, 296996);
            AddField(A.StringTable.Get(1034855), 297000, 297004);
            AddField(A.StringTable.Get(2485518), 297008, 297012);
            AddField(A.StringTable.Get(2485533), 297016, 297020);
            AddField(A.StringTable.Get(2485548), 297024, 297028);
            AddField(A.StringTable.Get(2485563), 297032, 297036);
            AddField(A.StringTable.Get(2485578), 297040, 297044);
            AddField(A.StringTable.Get(2485593), 297048, 297052);
            AddField(A.StringTable.Get(2485608), 297056, 297060);
            AddField(A.StringTable.Get(2485623), 297064, 297068);
            AddField(A.StringTable.Get(2485638), 297072, 297076);
            AddField(A.StringTable.Get(2485653), 297080, 297084);
            AddField(A.StringTable.Get(2485668), 297088, 297092);
            AddField(A.StringTable.Get(2485683), 297096, 297100);
            AddField(A.StringTable.Get(2485698), 297104, 297108);
            AddField(A.StringTable.Get(2485713), 297112, 297116);
            AddField(A.StringTable.Get(2485728), 297120, 297124);
            AddField(A.StringTable.Get(2485743), 297128, 297132);
            AddField(A.StringTable.Get(2485758), 297136, 297140);
            AddField(A.StringTable.Get(2485773), 297144, 297148);
            AddField(A.StringTable.Get(2485788), 297152, 297156);
            AddField(A.StringTable.Get(2485803), 297160, 297164);
            AddField(A.StringTable.Get(2485818), 297168, 297172);
            AddField(A.StringTable.Get(2485833), 297176, 297180);
            AddField(A.StringTable.Get(2485848), 297184, 297188);
            AddField(A.StringTable.Get(2485863), 297192, 297196);
            AddField(A.StringTable.Get(2485878), 297200, 297204);
            AddField(A.StringTable.Get(2485893), 297208, 297212);
            AddField(A.StringTable.Get(2485908), 297216, 297220);
            AddField(A.StringTable.Get(1034870), 297224, 297228);
            AddField(A.StringTable.Get(1034891), 297232, 297236);
            AddField(A.StringTable.Get(1034912), 297240, 297244);
            AddField(A.StringTable.Get(1034933), 297248, 297252);
            AddField(A.StringTable.Get(1034954), 297256, 297260);
            AddField(A.StringTable.Get(1034975), 297264, 297268);
            AddField(A.StringTable.Get(1034996), 297272, 297276);
            AddField(A.StringTable.Get(1035017), 297280, 297284);
            AddField(A.StringTable.Get(1035038), 297288, 297292);
            AddField(A.StringTable.Get(2486058), 297296, 297300);
            AddField(A.StringTable.Get(2486079), 297304, 297308);
            AddField(A.StringTable.Get(2486100), 297312, 297316);
            AddField(A.StringTable.Get(2486121), 297320, 297324);
            AddField(A.StringTable.Get(2486142), 297328, 297332);
            AddField(A.StringTable.Get(1035059), 297336, 297340);
            AddField(A.StringTable.Get(1035080), 297344, 297348);
            AddField(A.StringTable.Get(1035101), 297352, 297356);
            AddField(A.StringTable.Get(1035122), 297360, 297364);
            AddField(A.StringTable.Get(1035143), 297368, 297372);
            AddField(A.StringTable.Get(2485306), 297376, 297380);
            AddField(A.StringTable.Get(2485315), 297384, 297388);
            AddField(A.StringTable.Get(2485324), 297392, 297396);
            AddField(A.StringTable.Get(2485333), 297400, 297404);
            AddField(A.StringTable.Get(2485342), 297408, 297412);
            AddField(A.StringTable.Get(2485351), 297416, 297420);
            AddField(A.StringTable.Get(2485360), 297424, 297428);
            AddField(A.StringTable.Get(2485369), 297432, 297436);
            AddField(A.StringTable.Get(2485378), 297440, 297444);
            AddField(A.StringTable.Get(2485387), 297448, 297452);
            AddField(A.StringTable.Get(2485396), 297456, 297460);
            AddField(A.StringTable.Get(2485405), 297464, 297468);
            AddField(A.StringTable.Get(2485414), 297472, 297476);
            AddField(A.StringTable.Get(2485423), 297480, 297484);
            AddField(A.StringTable.Get(2485432), 297488, 297492);
            AddField(A.StringTable.Get(2485441), 297496, 297500);
            AddField(A.StringTable.Get(2485450), 297504, 297508);
            AddField(A.StringTable.Get(2485459), 297512, 297516);
            AddField(A.StringTable.Get(1034482), 297520, 297524);
            AddField(A.StringTable.Get(1034493), 297528, 297532);
            AddField(A.StringTable.Get(1034504), 297536, 297540);
            AddField(A.StringTable.Get(1034515), 297544, 297548);
            AddField(A.StringTable.Get(1034526), 297552, 297556);
            AddField(A.StringTable.Get(1034592), 297560, 297564);
            AddField(A.StringTable.Get(1034603), 297568, 297572);
            AddField(A.StringTable.Get(1034614), 297576, 297580);
            AddField(A.StringTable.Get(1034625), 297584, 297588);
            AddField(A.StringTable.Get(1034636), 297592, 297596);
            AddField(A.StringTable.Get(1034647), 297600, 297604);
            AddField(A.StringTable.Get(1034658), 297608, 297612);
            AddField(A.StringTable.Get(1034669), 297616, 297620);
            AddField(A.StringTable.Get(1034680), 297624, 297628);
            AddField(A.StringTable.Get(1034691), 297632, 297636);
            AddField(A.StringTable.Get(1034702), 297640, 297644);
            AddField(A.StringTable.Get(1034713), 297648, 297652);
            AddField(A.StringTable.Get(1034724), 297656, 297660);
            AddField(A.StringTable.Get(1034537), 297664, 297668);
            AddField(A.StringTable.Get(1034548), 297672, 297676);
            AddField(A.StringTable.Get(1034559), 297680, 297684);
            AddField(A.StringTable.Get(1034570), 297688, 297692);
            AddField(A.StringTable.Get(1034581), 297696, 297700);
            AddField(A.StringTable.Get(2044294), 297704, 297708);
            AddField(A.StringTable.Get(2044305), 297712, 297716);
            AddField(A.StringTable.Get(2044316), 297720, 297724);
            AddField(A.StringTable.Get(2044327), 297728, 297732);
            AddField(A.StringTable.Get(2487255), 297736, 297740);
            AddField(A.StringTable.Get(2487266), 297744, 297748);
            AddField(A.StringTable.Get(2487277), 297752, 297756);
            AddField(A.StringTable.Get(2487288), 297760, 297764);
            AddField(A.StringTable.Get(2487299), 297768, 297772);
            AddField(A.StringTable.Get(2487310), 297776, 297780);
            AddField(A.StringTable.Get(2487321), 297784, 297788);
            AddField(A.StringTable.Get(2487332), 297792, 297796);
            AddField(A.StringTable.Get(2487343), 297800, 297804);
            AddField(A.StringTable.Get(2487354), 297808, 297812);
            AddField(A.StringTable.Get(2487365), 297816, 297820);
            AddField(A.StringTable.Get(2487376), 297824, 297828);
            AddField(A.StringTable.Get(2487387), 297832, 297836);
            AddField(A.StringTable.Get(2487398), 297840, 297844);
            AddField(A.StringTable.Get(2487409), 297848, 297852);
            AddField(A.StringTable.Get(2487420), 297856, 297860);
            AddField(A.StringTable.Get(2487431), 297864, 297868);
            AddField(A.StringTable.Get(2487442), 297872, 297876);
            AddField(A.StringTable.Get(2484619), 297880, 297884);
            AddField(A.StringTable.Get(2484636), 297888, 297892);
            AddField(A.StringTable.Get(2484655), 297896, 297900);
            AddField(A.StringTable.Get(2488229), 297904, 297908);
            AddField(A.StringTable.Get(2484526), 297912, 297916);
            AddField(A.StringTable.Get(1205188), 297920, 297924);
            AddField(A.StringTable.Get(36371), 297928, 297932);
            AddField(A.StringTable.Get(2488252), 297936, 297940);
            AddField(A.StringTable.Get(38398), 297944, 297948);
            AddField(A.StringTable.Get(1735255), 297952, 297956);
            AddField(A.StringTable.Get(11982), 297960, 297964);
            AddField(A.StringTable.Get(405940), 297968, 297972);
            AddField(A.StringTable.Get(215465), 297976, 297980);
            AddField(A.StringTable.Get(156569), 297984, 297988);
            // This is the last fixed column. FieldCollection is a List, so a column's position
            // equals the number of AddField calls made before it. Inserting, removing or
            // reordering any call above moves the index of every later column, including all of
            // the array-driven ones added next.
            AddField(A.StringTable.Get(12435), 297992, 297996);
            // The loop's starting position is read once from A.IntTable.Get with its own key, not
            // hard-coded. Any entries of ARR_LIST_COLUMN_TMP below this starting index are never
            // added as columns.
            int index = A.IntTable.Get(298000);
            // The bound is evaluated again on every pass, from the array length cast to int. If
            // the start value is already at or past the length, for instance when the array has no
            // entries, the body never runs and only the fixed columns are present. As a worked
            // case, a start of 1 and a step of 2 over five entries add indices 1 and 3, then stop
            // when index reaches 5.
            while (index < (int)A.ArrayHelper.GetLength(ARR_LIST_COLUMN_TMP)) {
                // Every array-driven column passes the same pair of keys, so all of them receive
                // one shared DbType and one shared flag value, unlike the fixed columns, which
                // each have their own pair. AddField does no duplicate check. A name here that
                // repeats a fixed column, or repeats another array entry, is added to
                // FieldCollection a second time.
                AddField(ARR_LIST_COLUMN_TMP[index], 298004, 298008);
                // The step also comes from A.IntTable.Get and is added after each column, so the
                // value returned for this key sets which entries of the array are visited. The
                // loop ends only when index reaches or passes the array length.
                index += A.IntTable.Get(298012);
            }
            // Set after all columns are added and assigned as a whole, so it replaces any earlier
            // value of ExcludedFieldList rather than extending it. It is a single string taken
            // from the string table with one key, and this method does nothing to check it against
            // the names just added to FieldCollection.
            base.ExcludedFieldList = A.StringTable.Get(2985254);
        }

        /// <summary>
        /// Builds one FieldInfo and appends it to the end of FieldCollection. dbTypeKey is looked
        /// up through A.IntTable.Get and the resulting integer is cast to System.Data.DbType. A C#
        /// enum cast never checks its input, so an integer that matches no DbType member still
        /// passes through unchanged to GetFieldInfo. flagKey is looked up the same way and turned
        /// into a bool by testing for non-zero, so any non-zero value, positive or negative, gives
        /// true and only zero gives false. The helper returns nothing and appends whatever
        /// GetFieldInfo returns, null included.
        /// </summary>
        private void AddField(string fieldName, int dbTypeKey, int flagKey)
        {
            // The cast of GARRERIAMain to GARRERIAMainBase throws InvalidCastException if the main
            // object is of another type. TableName is read at the moment of the call, so it must
            // be set before LoadFields runs or the columns are created against the wrong table.
            base.FieldCollection.Add(((GARRERIA.Base.Systems.GARRERIAMainBase)base.GARRERIAMain).FieldManager.GetFieldInfo(base.TableName, fieldName, (System.Data.DbType)A.IntTable.Get(dbTypeKey), A.IntTable.Get(flagKey) != 0));
        }
    }
}
