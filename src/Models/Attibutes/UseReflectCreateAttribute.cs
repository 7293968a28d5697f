using System;

namespace ZALRIREN.Framework.Models.Attibutes
{
    /// <summary>
    /// Marks a property that FCObjectEx.New fills with a newly built object of its type.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class UseReflectCreateAttribute : Attribute
    {
        public UseReflectCreateAttribute(bool useReflectCreate = true)
        {
            UseReflectCreate = useReflectCreate;
        }

        public bool UseReflectCreate { get; }
    }
}
