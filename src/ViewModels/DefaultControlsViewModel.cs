/*
 * Holds the set of control view models for a page as one list.
 */
using System.Collections.Generic;

namespace DynamicControlsCreation.ViewModels
{
    public class DefaultControlsViewModel
    {
        #region Public Properties

        public List<ControlViewModel> Controls { get; set; }

        #endregion

        #region Constructor

        public DefaultControlsViewModel()
        {
            // Starting empty means callers can add controls without a null check.
            Controls = new List<ControlViewModel>();
        }
        #endregion
    }
}
