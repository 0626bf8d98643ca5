/*
 * Builds, once per application domain, a lookup from view keys to view models by reading
 * App_Data/Controls.xml. The static constructor calls Init, which loads the file through the
 * current request's server path and walks each "view" element. For each "type" element under that
 * view, AddView creates a control view model by reflection from the element's first attribute and
 * fills it from its "property" children. Every instance exposes the same static dictionary, so the
 * class must first be touched while an HTTP request is active.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Xml.Linq;
using DynamicControlsCreation.ViewModels;

namespace DynamicControlsCreation.Models
{
    public class ControlsContext
    {
        /// <summary>
        /// Static, so it is filled once and shared by every ControlsContext instance.
        /// </summary>
        private static Dictionary<string, DefaultControlsViewModel> _dynamicViewModel;
        public Dictionary<string, DefaultControlsViewModel> DynamicViewModel
        {
            get
            {
                return _dynamicViewModel;
            }
        }

        /// <summary>
        /// Runs on first use of the type; an exception thrown here surfaces as a
        /// TypeInitializationException.
        /// </summary>
        static ControlsContext()
        {
            Init();
        }

        private static void Init()
        {
            _dynamicViewModel = new Dictionary<string, DefaultControlsViewModel>();

            XDocument doc = GetXmlDocument();

            CreateDynamicViewModel(doc);
        }
        private static void CreateDynamicViewModel(XDocument doc)
        {
            IEnumerable<XElement> viewNodeSet = from views in doc.Descendants()
                                                where views.Name == "view"
                                                select views;

            foreach (XElement view in viewNodeSet)
            {
                AddView(view);
            }
        }
        /// <summary>
        /// A missing property yields null from FirstOrDefault, and a "property" element without a
        /// "name" attribute throws.
        /// </summary>
        private static void AddView(XElement element)
        {
            IEnumerable<XElement> controlsNodeSet = from controls in element.Descendants()
                                                    where controls.Name == "type"
                                                    select controls;

            var viewModel = new DefaultControlsViewModel();

            foreach (XElement control in controlsNodeSet)
            {
                var id = (from idNode in control.Descendants("property")
                          where idNode.Attribute("name").Value == "ID"
                          select idNode.Attribute("value").Value).FirstOrDefault();

                var value = (from valueNode in control.Descendants("property")
                          where valueNode.Attribute("name").Value == "Value"
                          select valueNode.Attribute("value").Value).FirstOrDefault();

                var label = (from valueNode in control.Descendants("property")
                             where valueNode.Attribute("name").Value == "Label"
                             select valueNode.Attribute("value").Value).FirstOrDefault();

                var query = (from valueNode in control.Descendants("property")
                             where valueNode.Attribute("name").Value == "Query"
                             select valueNode.Attribute("value").Value).FirstOrDefault();

                var rowNumber = (from valueNode in control.Descendants("property")
                             where valueNode.Attribute("name").Value == "RowNumber"
                             select valueNode.Attribute("value").Value).FirstOrDefault();

                // The first attribute picks the class, so "TextBox" becomes
                // DynamicControlsCreation.ViewModels.TextBoxViewModel; Unwrap turns the returned
                // handle into the object.
                var controlViewModel = (ControlViewModel)Activator.CreateInstance("DynamicControlsCreation", "DynamicControlsCreation.ViewModels." + control.FirstAttribute.Value + "ViewModel").Unwrap();
                controlViewModel.ID = id;
                // Name always mirrors ID.
                controlViewModel.Name = id;
                controlViewModel.Label = label;
                controlViewModel.Query = query;
                // A missing RowNumber defaults to 1; a non-numeric one makes Convert.ToInt32 throw
                // FormatException.
                if (rowNumber != null)
                {
                    controlViewModel.RowNumber = Convert.ToInt32(rowNumber);
                }
                else
                {
                    controlViewModel.RowNumber = 1;
                }
                // Value lives on each subclass, not on the base, so it is set by reflection; a
                // type without a public Value property fails here.
                controlViewModel.GetType().GetProperty("Value").SetValue(controlViewModel, value,null);

                viewModel.Controls.Add(controlViewModel);
            }

            // Keyed by the view's first attribute; a repeated key makes Dictionary.Add throw.
            _dynamicViewModel.Add(element.FirstAttribute.Value, viewModel);
        }

        private static XDocument GetXmlDocument()
        {
            // MapPath reads HttpContext.Current, so this only works inside a request.
            string file = HttpContext.Current.Server.MapPath("~/App_Data/Controls.xml");
            return XDocument.Load(file);
        }

    }
}
