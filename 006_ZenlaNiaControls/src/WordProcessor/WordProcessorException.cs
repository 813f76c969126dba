/*
 * Reports a failed control call, keeping both the underlying function name and the name of the
 * wrapper that called it, with a message such as "Alignment (SetTerParaFmt) failed.".
 */
using System;
using System.Runtime.Serialization;

namespace ZenlaNia.Controls.WordProcessor
{
  [Serializable]
  public class WordProcessorException : ApplicationException
  {
    #region Variables

    private string _baseFunctionName;
    private string _wrapperName;

    #endregion

    #region Constructors

    public WordProcessorException(string baseFunctionName, string wrapperName) : base(string.Format("{0} ({1}) failed.", wrapperName, baseFunctionName))
    {
      _baseFunctionName = baseFunctionName;
      _wrapperName = wrapperName;
    }

    #endregion

    #region Properties

    public string BaseFunctionName
    {
      get { return _baseFunctionName; }
    }

    public string WrapperName
    {
      get { return _wrapperName; }
    }

    #endregion

    #region Methods

    /// <summary>
    /// Adds both names to the serialization data under their property names, before the base
    /// exception state.
    /// </summary>
    public override void GetObjectData(SerializationInfo info, StreamingContext context)
    {
      info.AddValue("BaseFunctionName", _baseFunctionName);
      info.AddValue("WrapperName", _wrapperName);

      base.GetObjectData(info, context);
    }

    #endregion
  }
}
