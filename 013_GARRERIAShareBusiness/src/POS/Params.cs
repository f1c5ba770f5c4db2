namespace GARRERIA.ShareBusiness.POS
{
  /// <summary>
  /// Pair of text values, NUM and CONTENT.
  /// </summary>
  public class PARAMS
  {
    #region Properties
    private string mNUM;
    /// <summary>
    /// Gets or sets the value for  property.
    /// </summary>
    public string NUM
    {
      set
      {
        mNUM = value;
      }
      get
      {
        return mNUM;
      }
    }
    private string mCONTENT;
    /// <summary>
    /// Gets or sets the value for  property.
    /// </summary>
    public string CONTENT
    {
      set
      {
        mCONTENT = value;
      }
      get
      {
        return mCONTENT;
      }
    }
    #endregion
    #region Instances
    /// <summary>
    /// Tạo bản sao của đối tượng
    /// </summary>
    public PARAMS Copy()
    {
      // Shallow copy; since both fields are strings, the copy behaves as independent.
      return (PARAMS)MemberwiseClone();
    }
 
    #endregion
  }
}
