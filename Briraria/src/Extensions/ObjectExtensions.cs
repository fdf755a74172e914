using System.Collections;
using System.Reflection;
using Briraria.Diagnostics;

namespace Briraria.Extensions;

/// <summary>
/// Converts objects into other types by matching member names; target members with no counterpart
/// keep the values from construction.
/// </summary>
public static class ObjectExtensions
{
    /// <summary>
    /// Shallow copy. (can handle all kind of types.)
    /// (if the objects (or array or list,queue,...) of the instance have the same type as the newType, no type conversion takes place.)
    /// use a other ToSpecial extension:
    /// ToArray(),ToArrayList(),ToColletion(),ToHashSet(),ToLinkedList(),ToList(),ToObservableCollection(),ToQueue(),ToSortedSet(),ToStack()
    /// </summary>
    public static T CopyPropertiesTo<T>(this object currentObject) where T : new()
    {
        // Each call starts with an empty visited list, so no state carries over between copies.
        return (T)CopyPropertiesTo(currentObject, typeof(T), []);
    }

    private static object? CopyPropertiesTo(object? currentObject, Type newType,
                                            List<object> visitedObjects)
    {
        // Instances are compared by reference; one already recorded more than once comes back as
        // null, which ends reference cycles.
        if (currentObject == null || visitedObjects.Where(visitedObject => visitedObject == currentObject).Count() > 1) return null;

        var currentType = currentObject.GetType();

        // Primitive values are returned unchanged, whatever newType asks for.
        if (currentType.IsPrimitive) return currentObject;

        // Neue Instanz des gewünschten Typs erstellen
        object? newObjectInstance = null;

        // datatable or other cant instanziate without defining a constructor
        if (newType.GetConstructor([]) == null && !newType.IsArray && !newType.IsValueType)
        {
            // Reference types without a public parameterless constructor, string among them, are
            // not rebuilt here but handed to DeepClone.
            return currentObject.DeepClone();
        }
        if (!newType.IsArray)
        {
            // Arrays skip this step and are only built later from their elements by
            // CopyEnumerable.
            newObjectInstance = Activator.CreateInstance(newType, false);
        }

        // Struct to struct copies only non-public instance fields matched by name; the boxed
        // instance is written and returned.
        if (currentType.IsValueType && newType.IsValueType)
        {
            if (currentType.IsEnum && newType.IsEnum) return Enum.ToObject(newType, currentObject);
            if (newObjectInstance != null)
            {
                SetEnumFields(currentObject, currentType, newObjectInstance, newType, visitedObjects);
            }
            return newObjectInstance;
        }

        // Checked before visitedObjects.Add, so collections themselves are never recorded as
        // visited; only their elements may be.
        if (currentType.GetInterface(nameof(IEnumerable)) != null && newType.GetInterface(nameof(IEnumerable)) != null)
        {
            return CopyEnumerable(currentObject, newType, visitedObjects);
        }

        visitedObjects.Add(currentObject);

        // Eigenschaften des aktuellen Objekts durchlaufen und deren Werte setzen
        if (newObjectInstance != null)
        {
            SetProperties(currentObject, currentType, newObjectInstance, newType, visitedObjects);
        }

        visitedObjects.RemoveAt(visitedObjects.Count - 1);

        return newObjectInstance;
    }

    private static void SetProperties(object? currentObject, Type currentType, object newObjectInstance, Type newType,
                                      List<object> visitedObjects)
    {
        // Properties match by name only; each value is converted recursively to the target
        // property's type, and targets without a public setter are skipped.
        var currentMemberInfos = currentType.GetMembers().Where(memberInfo =>
                                                                    memberInfo.MemberType == MemberTypes.Property);

        foreach (var newMemberInfo in newType.GetMembers().Where(memberInfo =>
                                                                     memberInfo.MemberType == MemberTypes.Property)
                                             .Where(memberInfo => newType.GetProperty(memberInfo.Name)?.GetSetMethod() != null)
                                             .Where(memberInfo =>
                                                        currentMemberInfos.Select(currentMember => currentMember.Name)
                                                                          .Contains(memberInfo.Name)))
        {
            // Eigenschaftsinformationen für die aktuelle Eigenschaft und den neuen Typ holen
            var newProperty = newType.GetProperty(newMemberInfo.Name);

            // Property oeffentlich ?
            var currentValue = currentObject.GetType().GetProperty(newMemberInfo.Name)?.GetValue(currentObject, null);

            // Überprüfen, ob die Eigenschaften im neuen Typ vorhanden sind
            if (newProperty != null)
            {
                newProperty.SetValue(newObjectInstance,
                                     CopyPropertiesTo(currentValue, newProperty.PropertyType, visitedObjects));
            }
        }
    }

    private static void SetEnumFields(object currentObject, Type currentType, object newObjectInstance, Type newType,
                                      List<object> visitedObjects)
    {
        var currentMemberInfos =
            currentType.GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                       .Where(fieldInfo => fieldInfo.MemberType == MemberTypes.Field);

        var eqFields = newType.GetFields(BindingFlags.NonPublic | BindingFlags.Instance)
                              .Where(fieldInfo => fieldInfo.MemberType == MemberTypes.Field)
                              .Where(fieldInfo => currentMemberInfos.Select(currentField => currentField.Name)
                                                                    .Contains(fieldInfo.Name));

        // Felder des neuen Typs
        foreach (MemberInfo newMemberInfo in eqFields)
        {
            // Erhalte Feldinformationen für die aktuelle Eigenschaft und den neuen Typ
            var newField = newType.GetField(newMemberInfo.Name, BindingFlags.NonPublic | BindingFlags.Instance);

            var currentValue = currentObject.GetType()
                                            .GetField(newMemberInfo.Name, BindingFlags.NonPublic | BindingFlags.Instance)?
                                            .GetValue(currentObject);

            // Überprüfen, ob die Felder im neuen Typ vorhanden sind
            if (newField != null)
            {
                newField.SetValue(newObjectInstance, CopyPropertiesTo(currentValue, newField.FieldType, visitedObjects));
            }
        }
    }

    private static object CopyEnumerable(object currentEnumerable, Type newType, List<object> visitedObjects)
    {
        var copiedItems = new ArrayList();

        // Dictionaries take key/value pairs as elements; otherwise the first generic argument gives
        // the element type, else the array element type; a non-generic, non-array target fails the assertion.
        var elementType = newType.GetGenericArguments().Length == 2 && newType.GetInterface("IDictionary`2") != null
                              ? typeof(KeyValuePair<,>).MakeGenericType(newType.GetGenericArguments())
                              : newType.GetGenericArguments().Length != 0 ? newType.GetGenericArguments()[0] : newType.GetElementType();

        Assert.NotNull(elementType);

        foreach (object? item in (IEnumerable)currentEnumerable)
        {
            copiedItems.Add(CopyPropertiesTo(item, elementType, visitedObjects));
        }

        // Targets with a constructor taking IEnumerable of the element type receive the typed
        // array; other targets, such as arrays, get the array itself.
        var enumerableConstructor = newType.GetConstructor([typeof(IEnumerable<>).MakeGenericType(elementType)]);

        return enumerableConstructor != null
                   ? enumerableConstructor.Invoke([copiedItems.ToArray(elementType)])
                   : copiedItems.ToArray(elementType);
    }
}
