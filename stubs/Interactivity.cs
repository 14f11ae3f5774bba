// Stand-in for the Blend SDK's Interactivity: a behavior added to an element's Behaviors is attached to it.
using System.Collections.ObjectModel;

namespace System.Windows.Interactivity
{
public static class Interaction
{
    public static BehaviorCollection GetBehaviors(DependencyObject obj)
    {
        // Each call makes a new, empty collection in this stub, whereas the Blend SDK keeps one
        // collection per element.
        return new BehaviorCollection(obj);
    }
}

public class BehaviorCollection : Collection<Behavior>
{
    private readonly DependencyObject owner;

    public BehaviorCollection(DependencyObject owner)
    {
        this.owner = owner;
    }

    protected override void InsertItem(int index, Behavior item)
    {
        base.InsertItem(index, item);
        item.Attach(this.owner);
    }
}

public abstract class Behavior : DependencyObject
{
    internal abstract void Attach(DependencyObject associatedObject);
}

public abstract class Behavior<T> : Behavior where T : DependencyObject
{
    protected T AssociatedObject { get; private set; }

    internal override void Attach(DependencyObject associatedObject)
    {
        this.AssociatedObject = (T)associatedObject;
        this.OnAttached();
    }

    protected virtual void OnAttached()
    {
    }
}
}
