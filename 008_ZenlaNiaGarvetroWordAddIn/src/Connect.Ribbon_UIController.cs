using Microsoft.Office.Core;

namespace ZenlaNia.Garvetro.WordAddIn
{
    /// <summary>
    /// For custom task panes
    /// </summary>
    public partial class Connect
    {
        #region Fields

        private ICTPFactory _taskPaneFactory;

        #endregion

        #region Properties

        /// <summary>
        /// Gets the factory for custom task panes.
        /// </summary>
        internal ICTPFactory TaskPaneFactory
        {
            get { return _taskPaneFactory; }
            private set { _taskPaneFactory = value; }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Is called when the ctp has initialized the add-in.
        /// </summary>
        /// <param name="CTPFactoryInst"></param>
        public void CTPFactoryAvailable(ICTPFactory CTPFactoryInst)
        {
            // The host calls this before the add-in needs panes. TaskPaneFactory stays null until
            // then.
            TaskPaneFactory = CTPFactoryInst;
        }
        #endregion
    }
}
