/*
 * Connects the candidate edit form's input controls to columns of a DataSet, so that loading a
 * record fills them and editing them writes the values back. The BinControls override first lets
 * the base form run its own binding step. It then adds one WinForms Binding per editor, pairing
 * the control's inner editor with a data member built from the DataObject's table name plus a
 * string looked up in StringTable. Every binding uses the same source object,
 * base.DataObject.DataSet, and the same property-name entry. So DataObject must be populated
 * before the call, and the form's binding context decides which row the controls show. Each
 * control must have no earlier binding on that property, so the method is meant to run once per
 * form instance.
 */
using GARRERIA.Base.Forms;
using Resources;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.Recruitment
{
    public partial class FrmHr_Candidates_Info_New_EditDetail : FrmDataEditDetail_Layout
    {
        /// <summary>
        /// Each DataBindings.Add call builds a Binding and also stores it in that control's
        /// ControlBindingsCollection, which is what keeps it active after the method returns. The
        /// method therefore works purely by side effect on the controls and returns nothing to its
        /// caller.
        /// </summary>
        public override void BinControls()
        {
            // Runs the base form's binding step before any candidate field is added, so whatever
            // the base class binds exists first. Moving this call below the additions changes that
            // order. If the base step binds the same property on one of these controls, the later
            // Add for that control throws.
            base.BinControls();
            // Every line below repeats this shape. The first argument is one shared StringTable
            // entry that names the control property to bind. The second is the shared DataSet. The
            // third joins DataObject.TableName with a per-field entry. If DataObject is null, this
            // first line throws NullReferenceException and none of the later bindings are made. If
            // TableName is null, C# string concatenation leaves just the looked-up suffix as the
            // member. The binding targets the inner Textbox of the composite control, not the
            // wrapper.
            Binding bp = candidateIdBox.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(911730));
            // All bindings share one DataSet instance. The form's BindingContext hands out one
            // CurrencyManager per source and list path, so fields whose members resolve to the
            // same table show the same row and move together when the position changes. A control
            // bound to a member that resolves elsewhere would track its own position instead.
            Binding bz = textBox5.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(911759));
            Binding cj = textBox4.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(911792));
            Binding ct = textBox3.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(911821));
            // Which column a control receives is decided only by the StringTable key on its own
            // line. Reordering these lines keeps every control on its column, while changing one
            // key rebinds just that control and leaves the others untouched.
            Binding dd = textBox2.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(48031));
            Binding dn = textBox1.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(48054));
            // Combo boxes are bound through their inner ComboBox, using the same property-name
            // entry as the text boxes. WinForms rejects a binding whose property name the target
            // control lacks, so that one entry must name a property that every inner editor type
            // used here exposes.
            Binding dx = comboBox1.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(48075));
            // Date boxes bind their inner DateTime control. The value stored in the column has to
            // convert to and from the type of the bound property on that control, the same as for
            // the other editor types.
            Binding eh = dateBox1.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(48084));
            // Control numbering does not follow line order; textBox10 comes right after textBox1.
            // To find the column behind a field on screen, search for the control's name rather
            // than counting lines.
            Binding er = textBox10.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(911856));
            Binding fb = textBox9.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(48093));
            Binding fl = textBox8.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(48118));
            Binding fv = textBox7.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(48145));
            // Bindings created with this three-argument Add use the default update mode,
            // OnValidation. A value typed into a text box is written to the current row only when
            // the control validates, for example when focus leaves it. Code that reads the row
            // before that sees the old value.
            Binding gf = textBox14.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(48170));
            Binding gp = dateBox2.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(48195));
            Binding gz = textBox13.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(48236));
            Binding hj = textBox12.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(911879));
            Binding ht = textBox11.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(911928));
            Binding id = textBox41.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(911983));
            // The locals named with the verbatim prefix, such as this one and the one for
            // textBox35, use @ only because "in" and "or" are C# keywords. The prefix does not
            // change the binding.
            Binding @in = textBox43.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(48279));
            Binding ix = dateBox8.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(48304));
            Binding jh = textBox42.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(48345));
            Binding jr = dateBox7.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(48388));
            Binding kb = textBox44.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(48431));
            Binding kl = dateBox9.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(48462));
            Binding kv = textBox45.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(48509));
            // This line gives comboBox18 only its bound value. It adds nothing to the combo's item
            // list, so whatever items the combo offers have to be supplied separately for the
            // bound value to match one of them.
            Binding lf = comboBox18.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(48637));
            Binding lp = textBox40.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(912012));
            Binding lz = dateBox6.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(912043));
            Binding mj = textBox39.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(912090));
            Binding mt = dateBox5.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(912139));
            Binding nd = comboBox17.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(48748));
            Binding nn = comboBox16.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(48771));
            Binding nx = comboBox19.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(48796));
            Binding oh = textBox38.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(48827));
            Binding @or = textBox35.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(48850));
            Binding pb = textBox36.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(48873));
            Binding pl = textBox37.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(48900));
            Binding pv = textBox34.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(48931));
            Binding qf = textBox33.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(912188));
            // comboBox15 and comboBox10 use keys from a lower range than their neighbours. The
            // lookup simply returns whatever entry each key holds, and the binding is built the
            // same way as every other line.
            Binding qp = comboBox15.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(24729));
            Binding qz = comboBox14.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(912213));
            Binding rj = comboBox13.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(912240));
            Binding rt = comboBox23.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(912261));
            Binding sd = textBox31.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(912292));
            Binding sn = textBox29.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(912331));
            Binding sx = textBox28.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(912354));
            Binding th = textBox30.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(912367));
            // dateBox3 sits in the middle of a run of text boxes and combos. Like every date box
            // here, it is bound through its DateTime member rather than the dateBox wrapper
            // itself.
            Binding tr = dateBox3.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(912382));
            Binding ub = textBox27.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(912409));
            Binding ul = textBox26.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(912442));
            Binding uv = comboBox12.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(912475));
            Binding vf = textBox25.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(912506));
            Binding vp = textBox16.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(912545));
            Binding vz = textBox15.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(912566));
            Binding wj = comboBox5.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(912593));
            // ProvinceCombo, CityCombo and DistrictCombo each bind to their own member in separate
            // calls. These three lines set up no dependency among the combos; each simply reads
            // and writes its own column of the current row.
            Binding wt = ProvinceCombo.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(912620));
            Binding xd = CityCombo.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(912649));
            Binding xn = DistrictCombo.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(912678));
            Binding xx = textBox70.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(912707));
            Binding yh = textBox18.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(912726));
            Binding yr = textBox17.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(912747));
            Binding zb = comboBox9.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(912774));
            // ChannelCombo, SubChannelCombo and TypeCombo are bound independently, like the
            // province group. The value each shows comes from its own column, whatever items its
            // list holds.
            Binding zl = ChannelCombo.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(912801));
            Binding zv = SubChannelCombo.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(912830));
            Binding aaf = TypeCombo.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(912859));
            Binding aap = textBox69.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(912888));
            Binding aaz = comboBox11.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(912907));
            Binding abj = textBox24.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(912942));
            Binding abt = textBox23.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(912957));
            Binding acd = textBox22.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(912972));
            Binding acn = textBox21.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(913001));
            Binding acx = textBox20.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(913024));
            // Memo boxes bind their inner Memo control with the same property-name entry. A
            // multi-line value therefore travels through the same binding path as a single-line
            // text box.
            Binding adh = memoBox2.Memo.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(913051));
            Binding adr = memoBox1.Memo.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(913080));
            Binding aeb = textBox68.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(913107));
            Binding ael = comboBox10.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(24762));
            Binding aev = textBox19.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(7425));
            // guidText is bound through its inner Textbox like any other text field. Its column
            // value is converted to and from that editor's bound property in the same way as the
            // other text boxes.
            Binding aff = guidText.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(913138));
            Binding afp = comboBox22.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(909679));
            Binding afz = comboBox21.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(913161));
            Binding agj = dateBox4.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(913210));
            Binding agt = textBox32.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(913255));
            Binding ahd = comboBox20.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(913282));
            Binding ahn = comboBox25.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(913319));
            // The employee selectors are bound through their txtID member rather than through a
            // Textbox property. Only that ID editor of each selector is tied to a column by this
            // method. The selectors are bound in the order first, third, second, but each one's
            // column depends only on the key on its own line.
            Binding ahx = FirstEmployeeSelector.txtID.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(913344));
            Binding aih = ThirdEmployeeSelector.txtID.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(913381));
            Binding air = SecondEmployeeSelector.txtID.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(913414));
            Binding ajb = textBox58.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(913447));
            Binding ajl = textBox57.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(913468));
            Binding ajv = textBox56.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(913489));
            Binding akf = textBox55.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(913510));
            Binding akp = textBox54.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(913531));
            Binding akz = textBox53.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(913552));
            Binding alj = textBox52.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(913573));
            Binding alt = textBox51.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(913594));
            Binding amd = textBox50.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(913615));
            Binding amn = textBox67.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(913636));
            Binding amx = textBox66.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(913657));
            Binding anh = textBox65.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(913678));
            Binding anr = textBox64.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(913699));
            Binding aob = textBox63.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(913720));
            Binding aol = textBox62.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(913741));
            Binding aov = textBox61.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(913762));
            Binding apf = textBox60.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(913783));
            Binding app = textBox59.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(913804));
            // Numeric boxes bind their inner NumericTextBox. Like the text boxes, they push a
            // value to the row only when the control validates, and the column's stored type must
            // convert to and from the bound property.
            Binding apz = numericBox1.NumericTextBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(913825));
            Binding aqj = numericBox2.NumericTextBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(913848));
            Binding aqt = numericBox3.NumericTextBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(913871));
            Binding ard = numericBox4.NumericTextBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(913894));
            Binding arn = numericBox9.NumericTextBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(913917));
            Binding arx = numericBox7.NumericTextBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(913940));
            Binding ash = numericBox8.NumericTextBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(913963));
            Binding asr = numericBox6.NumericTextBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(913986));
            Binding atb = numericBox5.NumericTextBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(914009));
            Binding atl = numericBox10.NumericTextBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(914032));
            Binding atv = numericBox11.NumericTextBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(914055));
            Binding auf = numericBox12.NumericTextBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(914078));
            Binding aup = numericBox13.NumericTextBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(914101));
            Binding auz = numericBox18.NumericTextBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(914124));
            Binding avj = numericBox16.NumericTextBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(914147));
            Binding avt = numericBox17.NumericTextBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(914170));
            Binding awd = numericBox15.NumericTextBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(914193));
            Binding awn = numericBox14.NumericTextBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(914216));
            // Check boxes are bound through their inner CheckBox with the same property-name entry
            // as every other editor. The column's value for the current row must convert to and
            // from the type of that property on a check box.
            Binding awx = checkBox6.CheckBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(914239));
            Binding axh = checkBox5.CheckBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(914260));
            Binding axr = checkBox4.CheckBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(914281));
            Binding ayb = checkBox3.CheckBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(914302));
            Binding ayl = checkBox2.CheckBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(914323));
            Binding ayv = checkBox7.CheckBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(914344));
            Binding azf = checkBox8.CheckBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(914365));
            Binding azp = checkBox9.CheckBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(914386));
            Binding azz = checkBox10.CheckBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(914407));
            Binding baj = checkBox11.CheckBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(914428));
            Binding bat = checkBox12.CheckBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(914449));
            Binding bbd = checkBox13.CheckBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(914470));
            Binding bbn = checkBox14.CheckBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(914491));
            Binding bbx = checkBox19.CheckBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(914512));
            Binding bch = checkBox18.CheckBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(914533));
            Binding bcr = checkBox17.CheckBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(914554));
            Binding bdb = checkBox15.CheckBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(914575));
            Binding bdl = checkBox16.CheckBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(914596));
            // dateBox14 down to dateBox10 are bound in descending name order. As elsewhere, the
            // key on each line alone decides the column, so this order has no effect on what each
            // box shows.
            Binding bdv = dateBox14.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(914617));
            Binding bef = dateBox13.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(914638));
            Binding bep = dateBox12.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(914659));
            Binding bez = dateBox11.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(914680));
            Binding bfj = dateBox10.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(914701));
            Binding bft = textBox49.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(278557));
            Binding bgd = textBox46.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(417668));
            Binding bgn = dateBox15.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(187737));
            Binding bgx = dateBox16.DateTime.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(417639));
            Binding bhh = textBox48.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(914722));
            Binding bhr = textBox47.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(914751));
            // checkBox1 is bound here, apart from the earlier check box group. Its position among
            // text boxes and combos does not change how the binding works.
            Binding bib = checkBox1.CheckBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(7898));
            Binding bil = comboBox24.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(190927));
            Binding biv = textBox73.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(914798));
            // ComboThird and ComboFourth are bound before ComboFirst and ComboSecond. The order of
            // these calls does not alter which member each combo receives.
            Binding bjf = ComboThird.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(914833));
            Binding bjp = ComboFourth.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(914870));
            Binding bjz = textBox79.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(914907));
            Binding bkj = textBox77.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(914934));
            // textBox78 uses the same StringTable key as textBox75 further down. Both controls
            // therefore resolve to the same data member and read and write the same column of the
            // current row. Whichever validates last sets the stored value, and changing that one
            // key moves both controls.
            Binding bkt = textBox78.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(914963));
            Binding bld = ComboFirst.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(914998));
            Binding bln = ComboSecond.ComboBox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(915035));
            Binding blx = textBox76.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(915072));
            Binding bmh = textBox74.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(915099));
            // This binding repeats the member used for textBox78, so the two text boxes display
            // one shared column value. An edit in either one is written to that same field once
            // the control validates.
            Binding bmr = textBox75.Textbox.DataBindings.Add(StringTable.Get(535), base.DataObject.DataSet, base.DataObject.TableName + StringTable.Get(914963));
        }
    }
}
