/*
 * Arranges the controls inside the provider form's group boxes and panels by giving each container
 * its own FlowLayout, then assigns tab order. LayoutItems overrides the FrmBase2 method and builds
 * twenty layouts, flow0 through flow19. Each layout is bound to a different container through
 * ContainerControl, with left alignment and both AutoHeight and AutoLayout set. The first eighteen
 * share identical margins and gaps, while the two for palExtTop and groupHeader leave
 * HorzNearMargin unset. The layouts live only in local variables, and SetTabIndex runs once after
 * all of them are built.
 */
using DevExpress.XtraEditors;
using GARRERIA.Base.Forms;
using GARRERIA.Base.Layout;
using System.Windows.Forms;

namespace GARRERIA.HRMUI.Building
{
    public partial class FrmHr_Building_Provider : FrmBase2
    {

        /// <summary>
        /// Builds the layouts one after another, then sets tab order as the final step. Because
        /// this is an override and never calls base.LayoutItems, it fully replaces the FrmBase2
        /// version.
        /// </summary>
        public override void LayoutItems()
        {
            // The spacing set here (TopMargin and BottomMargin 150, VGap 150, HGap 200,
            // HorzNearMargin 200) is repeated word for word in each later initializer. To change
            // spacing across the form, every initializer that should match has to be edited
            // separately.
            FlowLayout flow0 = new FlowLayout
            {
                Alignment = FlowAlignment.Left,
                TopMargin = 150,
                BottomMargin = 150,
                HorzNearMargin = 200,
                VGap = 150,
                HGap = 200,
                ContainerControl = groupVoucher,
                AutoHeight = true,
                AutoLayout = true
            };
            // group_Contract has its own layout. Construction order follows the variable numbering
            // rather than grouping by name, so group_Building (flow3) falls between the contract
            // groups.
            FlowLayout flow1 = new FlowLayout
            {
                Alignment = FlowAlignment.Left,
                TopMargin = 150,
                BottomMargin = 150,
                HorzNearMargin = 200,
                VGap = 150,
                HGap = 200,
                ContainerControl = group_Contract,
                AutoHeight = true,
                AutoLayout = true
            };
            // group_Contract1 uses the same settings as group_Contract. Each numbered container
            // needs its own FlowLayout, because one layout is bound to exactly one
            // ContainerControl.
            FlowLayout flow2 = new FlowLayout
            {
                Alignment = FlowAlignment.Left,
                TopMargin = 150,
                BottomMargin = 150,
                HorzNearMargin = 200,
                VGap = 150,
                HGap = 200,
                ContainerControl = group_Contract1,
                AutoHeight = true,
                AutoLayout = true
            };
            // group_Building uses the shared spacing. Moving it within the sequence changes only
            // construction order, since no step here depends on an earlier layout.
            FlowLayout flow3 = new FlowLayout
            {
                Alignment = FlowAlignment.Left,
                TopMargin = 150,
                BottomMargin = 150,
                HorzNearMargin = 200,
                VGap = 150,
                HGap = 200,
                ContainerControl = group_Building,
                AutoHeight = true,
                AutoLayout = true
            };
            // group_Contract2 completes the contract containers, giving three numbered groups plus
            // the unnumbered one.
            FlowLayout flow4 = new FlowLayout
            {
                Alignment = FlowAlignment.Left,
                TopMargin = 150,
                BottomMargin = 150,
                HorzNearMargin = 200,
                VGap = 150,
                HGap = 200,
                ContainerControl = group_Contract2,
                AutoHeight = true,
                AutoLayout = true
            };
            // The four bid containers, group_Bid through group_Bid3, each get a layout with the
            // same values. Adding a fifth bid group means adding another initializer like this
            // one.
            FlowLayout flow5 = new FlowLayout
            {
                Alignment = FlowAlignment.Left,
                TopMargin = 150,
                BottomMargin = 150,
                HorzNearMargin = 200,
                VGap = 150,
                HGap = 200,
                ContainerControl = group_Bid,
                AutoHeight = true,
                AutoLayout = true
            };
            // group_Bid1 uses the shared settings.
            FlowLayout flow6 = new FlowLayout
            {
                Alignment = FlowAlignment.Left,
                TopMargin = 150,
                BottomMargin = 150,
                HorzNearMargin = 200,
                VGap = 150,
                HGap = 200,
                ContainerControl = group_Bid1,
                AutoHeight = true,
                AutoLayout = true
            };
            // group_Bid2 uses the shared settings.
            FlowLayout flow7 = new FlowLayout
            {
                Alignment = FlowAlignment.Left,
                TopMargin = 150,
                BottomMargin = 150,
                HorzNearMargin = 200,
                VGap = 150,
                HGap = 200,
                ContainerControl = group_Bid2,
                AutoHeight = true,
                AutoLayout = true
            };
            // group_Bid3 is the last bid container.
            FlowLayout flow8 = new FlowLayout
            {
                Alignment = FlowAlignment.Left,
                TopMargin = 150,
                BottomMargin = 150,
                HorzNearMargin = 200,
                VGap = 150,
                HGap = 200,
                ContainerControl = group_Bid3,
                AutoHeight = true,
                AutoLayout = true
            };
            // The acceptance containers, group_Accept through group_Accept3, follow the same
            // pattern as the bid groups, one layout per container.
            FlowLayout flow9 = new FlowLayout
            {
                Alignment = FlowAlignment.Left,
                TopMargin = 150,
                BottomMargin = 150,
                HorzNearMargin = 200,
                VGap = 150,
                HGap = 200,
                ContainerControl = group_Accept,
                AutoHeight = true,
                AutoLayout = true
            };
            // group_Accept1 uses the shared settings.
            FlowLayout flow10 = new FlowLayout
            {
                Alignment = FlowAlignment.Left,
                TopMargin = 150,
                BottomMargin = 150,
                HorzNearMargin = 200,
                VGap = 150,
                HGap = 200,
                ContainerControl = group_Accept1,
                AutoHeight = true,
                AutoLayout = true
            };
            // group_Accept2 uses the shared settings.
            FlowLayout flow11 = new FlowLayout
            {
                Alignment = FlowAlignment.Left,
                TopMargin = 150,
                BottomMargin = 150,
                HorzNearMargin = 200,
                VGap = 150,
                HGap = 200,
                ContainerControl = group_Accept2,
                AutoHeight = true,
                AutoLayout = true
            };
            // group_Accept3 is the last acceptance container.
            FlowLayout flow12 = new FlowLayout
            {
                Alignment = FlowAlignment.Left,
                TopMargin = 150,
                BottomMargin = 150,
                HorzNearMargin = 200,
                VGap = 150,
                HGap = 200,
                ContainerControl = group_Accept3,
                AutoHeight = true,
                AutoLayout = true
            };
            // The wiring containers are named with an underscore and a number starting at 1
            // (groupWiring_1 to groupWiring_4). This differs from the bid and accept groups, whose
            // first member has no number.
            FlowLayout flow13 = new FlowLayout
            {
                Alignment = FlowAlignment.Left,
                TopMargin = 150,
                BottomMargin = 150,
                HorzNearMargin = 200,
                VGap = 150,
                HGap = 200,
                ContainerControl = groupWiring_1,
                AutoHeight = true,
                AutoLayout = true
            };
            // groupWiring_2 uses the shared settings.
            FlowLayout flow14 = new FlowLayout
            {
                Alignment = FlowAlignment.Left,
                TopMargin = 150,
                BottomMargin = 150,
                HorzNearMargin = 200,
                VGap = 150,
                HGap = 200,
                ContainerControl = groupWiring_2,
                AutoHeight = true,
                AutoLayout = true
            };
            // groupWiring_3 uses the shared settings.
            FlowLayout flow15 = new FlowLayout
            {
                Alignment = FlowAlignment.Left,
                TopMargin = 150,
                BottomMargin = 150,
                HorzNearMargin = 200,
                VGap = 150,
                HGap = 200,
                ContainerControl = groupWiring_3,
                AutoHeight = true,
                AutoLayout = true
            };
            // groupWiring_4 is the last wiring container.
            FlowLayout flow16 = new FlowLayout
            {
                Alignment = FlowAlignment.Left,
                TopMargin = 150,
                BottomMargin = 150,
                HorzNearMargin = 200,
                VGap = 150,
                HGap = 200,
                ContainerControl = groupWiring_4,
                AutoHeight = true,
                AutoLayout = true
            };
            // groupBottom is the last of the eighteen layouts that set HorzNearMargin to 200.
            FlowLayout flow17 = new FlowLayout
            {
                Alignment = FlowAlignment.Left,
                TopMargin = 150,
                BottomMargin = 150,
                HorzNearMargin = 200,
                VGap = 150,
                HGap = 200,
                ContainerControl = groupBottom,
                AutoHeight = true,
                AutoLayout = true
            };
            // palExtTop is a panel rather than a group. Its initializer leaves HorzNearMargin
            // unset, so its near-side margin is whatever FlowLayout uses by default, not the 200
            // given to the groups.
            FlowLayout flow18 = new FlowLayout
            {
                Alignment = FlowAlignment.Left,
                TopMargin = 150,
                BottomMargin = 150,
                VGap = 150,
                HGap = 200,
                ContainerControl = palExtTop,
                AutoHeight = true,
                AutoLayout = true
            };
            // groupHeader likewise leaves HorzNearMargin unset. Its remaining values match the
            // others, so only the near-side margin can differ.
            FlowLayout flow19 = new FlowLayout
            {
                Alignment = FlowAlignment.Left,
                TopMargin = 150,
                BottomMargin = 150,
                VGap = 150,
                HGap = 200,
                ContainerControl = groupHeader,
                AutoHeight = true,
                AutoLayout = true
            };
            // Tab order is set only after all twenty layouts exist, with the form itself passed in
            // as the root. Inserting new layout code after this call would place it after tab
            // ordering has already been applied.
            this.SetTabIndex(this);
        }
    }
}
