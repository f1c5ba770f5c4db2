/*
 * Turns a message code into display text through the main application's resource manager. The
 * context comes from the constructor or the GARRERIAMain setter, and the indexer is shorthand for
 * Localize. The context is not serialized, so a deserialized instance returns bare codes until the
 * context is set again.
 */
using System;

namespace GARRERIA.Base.Systems
{
	/// <summary>
	/// Message Resource
	/// </summary>
	
	[Serializable]
	public class MsgManager
	{
		/// <summary>
		/// GARRERIA Main
		/// </summary>
		[NonSerialized]
		private GARRERIAMainBase AppContext;

        public MsgManager()
		{

		}

        public MsgManager(GARRERIAMainBase ftsmain)
        {
            AppContext = ftsmain;
        }

		/// <summary>
		/// GARRERIA Main
		/// </summary>
		public GARRERIAMainBase GARRERIAMain
		{
			set
			{
				this.AppContext = value;
			}
		}

		internal String this[String messCode]
		{
		    get { return Localize(messCode); }
		}

		internal String Localize(String messCode)
		{
            if (this.AppContext != null)
            {
                if (this.AppContext.ResourceManager != null)
                {
                    // Codes are looked up with a "Message." prefix: for example, code E001 becomes
                    // key Message.E001. The bare code is passed as the second argument.
                    return this.AppContext.ResourceManager.GetLocalizedText("Message." + messCode, messCode);
                }
            }

            // With no context or resource manager, the code itself comes back unchanged as the
            // text.
            return messCode;
        }
	}
}
