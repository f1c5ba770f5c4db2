namespace GARRERIA.Base.Systems
{
	/// <summary>
	/// Resource keys of the formula-column messages, each its own name.
	/// </summary>
	public static partial class GARRERIABase
	{
		public static class GARRERIAResourceKeys
		{
			public const string msgMiroRiaFormulaColumnFormula = "msgMiroRiaFormulaColumnFormula";
			public const string msgMiroRiaFormulaColumnFormulaContieneValorFijoYaExiste = "msgMiroRiaFormulaColumnFormulaContieneValorFijoYaExiste";
			public const string msgMiroRiaFormulaColumnFormulaFaltaSuma = "msgMiroRiaFormulaColumnFormulaFaltaSuma";
			public const string msgMiroRiaFormulaColumnFormulaInCorrecta = "msgMiroRiaFormulaColumnFormulaInCorrecta";
		}
	}
}
