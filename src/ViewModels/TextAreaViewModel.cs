/*
 * A control view model whose Type is fixed as "TextArea" and whose Value can hold HTML.
 */
using System.Web.Mvc;

namespace DynamicControlsCreation.ViewModels
{
    public class TextAreaViewModel : ControlViewModel
    {
        #region Public Properties
        public override string Type
        {
            get { return "TextArea"; }
        }

        /// <summary>
        /// Without AllowHtml, MVC request validation rejects posted values that contain markup.
        /// </summary>
        [AllowHtml]
        public string Value { get; set; }

        #endregion
    }
}
