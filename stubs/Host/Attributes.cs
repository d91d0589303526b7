// Stand-in for the Signal Studio host framework (Agilent.SS.Framework): the attributes that the
// plug-in's settings and classes carry, and the contract under which settings are exported.
namespace Agilent.SS.Framework
{
    using System;
    using System.ComponentModel;

    /// <summary>Settings that the host can write to a file; exported under this contract.</summary>
    public interface IEmit
    {
    }

    public enum CollectionDefaultOption
    {
        ZeroCount,
        DefaultCount
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class RequiredAttribute : Attribute
    {
    }

    /// <summary>The property grid's catalog of a setting: its category.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class CatalogAttribute : CategoryAttribute
    {
        public CatalogAttribute(string catalog)
            : base(catalog)
        {
        }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class HelpLinkAttribute : Attribute
    {
        public HelpLinkAttribute(string text)
        {
        }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class ScpiNodeNameAttribute : Attribute
    {
        public ScpiNodeNameAttribute(string name)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class AgRangeAttribute : Attribute
    {
        public AgRangeAttribute(double minimum, double maximum)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ValueLimitAttribute : Attribute
    {
        public ValueLimitAttribute(int limit)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class DefaultHandlingAttribute : Attribute
    {
        public DefaultHandlingAttribute(CollectionDefaultOption option)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ListDetailViewAttribute : Attribute
    {
        public ListDetailViewAttribute(bool enabled)
        {
        }
    }

    [AttributeUsage(AttributeTargets.Property)]
    public sealed class ExpandableObjectAttribute : Attribute
    {
        public ExpandableObjectAttribute(bool expandable, bool showChildren, bool editable)
        {
        }
    }

    /// <summary>Marks a class that also runs on the compact framework.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class CompactFrameworkAttribute : Attribute
    {
    }
}
