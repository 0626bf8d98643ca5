/*
 * Defines the shared shape of a dynamic control and two concrete kinds, whose Type returns a fixed
 * name. Each subclass declares its own string Value, which ControlsContext sets by reflection.
 */
using System;

namespace DynamicControlsCreation.ViewModels
{
    /// <summary>
    /// Subclasses must sit in this namespace and end in "ViewModel" for ControlsContext to create
    /// them from the XML.
    /// </summary>
    public abstract class ControlViewModel
    {
        public abstract String Type { get; }

        public string Label { get; set; }

        public string ID { get; set; }

        public string Name { get; set; }

        public string Query { get; set; }

        public int RowNumber { get; set; }

        protected ControlViewModel()
        {

        }
       
    }

    public class TextBoxViewModel : ControlViewModel
    {
        public override string Type {
            get { return "TextBox"; }
        }

        public string Value { get; set; }

        public TextBoxViewModel()
        {
        }
    }

    public class LabelViewModel : ControlViewModel
    {
        public override string Type
        {
            get { return "Label"; }
        }

        public string Value { get; set; }

        public LabelViewModel()
        {
            
        }
    }
}
