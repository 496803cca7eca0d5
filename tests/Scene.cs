using System.Reflection;
using Xunit;

// EventsManager's events are static: no two tests may raise them at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Scene
{
    // A serialized private field, as the Inspector shows it.
    public static FieldInfo Field(object component, string field) =>
        component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic);

    // Sets a serialized private field, as the Inspector does.
    public static void Inspector(object component, string field, object value) =>
        Field(component, field).SetValue(component, value);
}
