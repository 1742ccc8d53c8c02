// Stands in for StrangeIoC's [Inject] and [PostConstruct] attributes. They sit in the global namespace,
// because most users import nothing from strange, and no other InjectAttribute may exist in a strange namespace.
using System;

/// <summary>
/// Marks a public instance property that the injector sets; with a name, the property is resolved by
/// (property type, name).
/// </summary>
[AttributeUsage(AttributeTargets.Property, AllowMultiple = false, Inherited = true)]
public sealed class InjectAttribute : Attribute
{
    public InjectAttribute()
    {
    }

    public InjectAttribute(object name)
    {
        this.name = name;
    }

    public object name { get; private set; }
}

/// <summary>
/// Marks a public parameterless method that runs once the object and the whole graph resolved with it
/// are injected.
/// </summary>
[AttributeUsage(AttributeTargets.Method, AllowMultiple = false, Inherited = true)]
public sealed class PostConstructAttribute : Attribute
{
    public PostConstructAttribute()
    {
    }
}
