using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;

namespace GARRERIA.Base.Layout
{
	/// <summary>
	/// This designer class is here to provide custom Designer Verbs to the user at design time.
	/// </summary>
	public class CardLayoutDesigner : LMDesigner
	{
		public CardLayoutDesigner()
		{
		}

		private DesignerVerbCollection verbs;

		/// <summary>
		/// This event is called when the designer serialization manager has completed its work.
		///	It ends the initialization of the CardLayout started in Initialize and unhooks itself.
		/// </summary>
		void OnSerializationComplete(object sender, System.EventArgs e)
		{
			// if we have a CardLayout, end its initialization
			if ((Component as CardLayout) != null)
				((ISupportInitialize)Component).EndInit();

			// Unhooking makes EndInit run once for the single BeginInit in Initialize; otherwise
			// each later serialization pass would call EndInit again.
			var manager = (IDesignerSerializationManager)GetService(typeof(IDesignerSerializationManager));
			if (manager != null)
				manager.SerializationComplete -= OnSerializationComplete;
		}

		/// <summary>
		/// Overriden:
		/// This method is called when the component is initialized with its Designer.
		/// </summary>
		/// <param name="component">The component being designed.</param>
		public override void Initialize(IComponent component)
		{
			base.Initialize(component);

			// if we have a CardLayout
			if ((component as CardLayout) != null)
			{
				((ISupportInitialize)component).BeginInit();
				// Without a serialization manager nothing ever calls EndInit, so the CardLayout
				// stays inside BeginInit.
				var manager = (IDesignerSerializationManager)GetService(typeof(IDesignerSerializationManager));
				if (manager != null)
					manager.SerializationComplete += OnSerializationComplete;
			}
		}

		/// <summary>
		/// The verbs are added for any component, so each handler does nothing when the component
		/// is not a CardLayout.
		/// </summary>
		void ShowFirstCard(object sender, System.EventArgs e)
		{
			var cardLayout = Component as CardLayout;
			if (cardLayout != null)
				cardLayout.First();
		}

		void ShowLastCard(object sender, System.EventArgs e)
		{
			var cardLayout = Component as CardLayout;
			if (cardLayout != null)
				cardLayout.Last();
		}

		void ShowNextCard(object sender, System.EventArgs e)
		{
			var cardLayout = Component as CardLayout;
			if (cardLayout != null)
				cardLayout.Next();
		}

		void ShowPreviousCard(object sender, System.EventArgs e)
		{
			var cardLayout = Component as CardLayout;
			if (cardLayout != null)
				cardLayout.Previous();
		}

		/// <summary>
		/// Overridden:
		/// The Verb is the Action that shows up on the designer when a component is selected.
		/// </summary>
		public override DesignerVerbCollection Verbs
		{
			get
			{
				// Built once on first access; the same collection is returned on every later call.
				if (verbs == null)
				{
					verbs = new DesignerVerbCollection();
					int index1 = verbs.Add(new DesignerVerb("<<", new System.EventHandler(ShowFirstCard)));
					int index2 = verbs.Add(new DesignerVerb(">>", new System.EventHandler(ShowLastCard)));
					int index3 = verbs.Add(new DesignerVerb("<", new System.EventHandler(ShowNextCard)));
					int index4 = verbs.Add(new DesignerVerb(">", new System.EventHandler(ShowPreviousCard)));
				}
				return verbs;
			}
		}
	}
}
