using System.Reflection;
using Xunit;

// EventsManager's events are static: no two tests may raise them at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Scene
{
    // Sets a serialized private field, as the Inspector does.
    public static void Inspector(object component, string field, object value) =>
        component.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(component, value);
}
