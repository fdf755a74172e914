using System.Collections.ObjectModel;
using System.ComponentModel.DataAnnotations;
using System.Reflection;
using System.Reflection.Emit;
using System.Windows.Input;
using Prinevik.Mobile.Base;
using Prinevik.Mobile.Module.Core.DynamicDataform.CustomAttribute;
using Prinevik.Mobile.Module.Core.DynamicDataform.CustomAttribute.Domain;
using Prinevik.Mobile.Module.Core.DynamicDataform.CustomControl;
using Prinevik.Mobile.Module.Core.DynamicDataform.CustomControl.Adressenauswahl;
using Prinevik.Mobile.Module.Core.DynamicDataform.Domain;

namespace Briraria.DynamicViewModel;

/// <summary>
/// Builds a view model at run time from a form definition: one property per field, carrying the
/// field's data type, display name and validation rules as attributes, so the data form finds
/// and validates it like a written view model. Each field starts with its DefaultValue; station
/// and address selections start with a new selection view model.
/// </summary>
public static class DynamicViewModelCreator
{
    private static readonly ModuleBuilder ModuleBuilder = AssemblyBuilder
        .DefineDynamicAssembly(new AssemblyName("Briraria.DynamicViewModels"), AssemblyBuilderAccess.Run)
        .DefineDynamicModule("Briraria.DynamicViewModels");

    public static ValidatorViewModelBase CreateViewModel(DynamicDataFormDefinition definition)
    {
        var typeBuilder = ModuleBuilder.DefineType($"DynamicViewModel_{Guid.NewGuid():N}", TypeAttributes.Public | TypeAttributes.Class, typeof(ValidatorViewModelBase));

        foreach (var field in definition.Fields)
        {
            var propertyType = GetPropertyType(field);
            var backingField = typeBuilder.DefineField("_" + field.Name, propertyType, FieldAttributes.Private);
            var property = typeBuilder.DefineProperty(field.Name, PropertyAttributes.None, propertyType, null);

            var getter = typeBuilder.DefineMethod("get_" + field.Name, MethodAttributes.Public | MethodAttributes.SpecialName | MethodAttributes.HideBySig, propertyType, Type.EmptyTypes);
            var il = getter.GetILGenerator();
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Ldfld, backingField);
            il.Emit(OpCodes.Ret);
            property.SetGetMethod(getter);

            var setter = typeBuilder.DefineMethod("set_" + field.Name, MethodAttributes.Public | MethodAttributes.SpecialName | MethodAttributes.HideBySig, null, [propertyType]);
            il = setter.GetILGenerator();
            il.Emit(OpCodes.Ldarg_0);
            il.Emit(OpCodes.Ldarg_1);
            il.Emit(OpCodes.Stfld, backingField);
            il.Emit(OpCodes.Ret);
            property.SetSetMethod(setter);

            property.SetCustomAttribute(new CustomAttributeBuilder(typeof(DisplayAttribute).GetConstructor(Type.EmptyTypes)!, [],
                [typeof(DisplayAttribute).GetProperty(nameof(DisplayAttribute.Name))!], [field.DisplayName]));
            if (field.DataType is { } dataType)
            {
                property.SetCustomAttribute(new CustomAttributeBuilder(typeof(DataTypeAttribute).GetConstructor([typeof(DataType)])!, [dataType]));
            }
            if (field.CustomDataTyp is { } customDataTyp)
            {
                property.SetCustomAttribute(new CustomAttributeBuilder(typeof(CustomDataTypeAttribute).GetConstructor([typeof(CustomDataTyp)])!, [customDataTyp]));
            }
            foreach (var rule in field.ValidationRules)
            {
                property.SetCustomAttribute(GetAttributeBuilder(rule));
            }
        }

        var type = typeBuilder.CreateType();
        var viewModel = (ValidatorViewModelBase)Activator.CreateInstance(type)!;
        foreach (var field in definition.Fields)
        {
            var property = type.GetProperty(field.Name)!;
            var isSelection = typeof(ValidatorViewModelBase).IsAssignableFrom(property.PropertyType);
            property.SetValue(viewModel, field.DefaultValue ?? (isSelection ? Activator.CreateInstance(property.PropertyType) : null));
        }

        return viewModel;
    }

    /// <summary>
    /// The types the data form treats apart; every other field holds its value as an object.
    /// </summary>
    private static Type GetPropertyType(DynamicFormFieldDefinition field) => field.CustomDataTyp switch
    {
        CustomDataTyp.StationSelection => typeof(PositionsauswahlViewModel),
        CustomDataTyp.AddressSelection => typeof(AdressenauswahlViewModel),
        CustomDataTyp.Button => typeof(ICommand),
        CustomDataTyp.MultiLineAndMultiColumnText => typeof(ObservableCollection<MultiColumnTextItem>),
        CustomDataTyp.Boolean => typeof(bool),
        _ => typeof(object)
    };

    /// <summary>
    /// Recreates a validation rule as an attribute: through the constructor whose parameters all
    /// have a property of the same name on the rule, and with its error message.
    /// </summary>
    private static CustomAttributeBuilder GetAttributeBuilder(ValidationAttribute rule)
    {
        var type = rule.GetType();
        PropertyInfo? Property(string name) => type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
        var constructor = type.GetConstructors()
            .Where(c => c.GetParameters().All(p => Property(p.Name!)?.PropertyType == p.ParameterType))
            .OrderByDescending(c => c.GetParameters().Length)
            .First();
        var arguments = constructor.GetParameters().Select(p => Property(p.Name!)!.GetValue(rule)).ToArray();
        var errorMessage = typeof(ValidationAttribute).GetProperty(nameof(ValidationAttribute.ErrorMessage))!;
        return rule.ErrorMessage == null
            ? new CustomAttributeBuilder(constructor, arguments)
            : new CustomAttributeBuilder(constructor, arguments, [errorMessage], [rule.ErrorMessage]);
    }
}
