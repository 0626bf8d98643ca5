using System;
using System.Web.Mvc;

namespace DynamicControlsCreation.Models
{
    /// <summary>
    /// Creates the subclass named by a posted control's Type field, by the same name rule as
    /// ControlsContext, so that its fields bind into that type.
    /// </summary>
    public class ControlViewModelBinder : DefaultModelBinder
    {
        protected override object CreateModel(ControllerContext controllerContext, ModelBindingContext bindingContext, Type modelType)
        {
            var type = bindingContext.ValueProvider.GetValue(bindingContext.ModelName + ".Type").AttemptedValue;
            object obj = Activator.CreateInstance("DynamicControlsCreation", "DynamicControlsCreation.ViewModels." + type + "ViewModel").Unwrap();
            bindingContext.ModelMetadata = ModelMetadataProviders.Current.GetMetadataForType(() => obj, obj.GetType());
            return obj;
        }
    }
}
