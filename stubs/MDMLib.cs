// Stand-in for the MDMLib metadata type library: the variables and instances a document holds,
// with the members the module reads. Each class holds what its maker gives it.
namespace MDMLib
{
    public class MDMObject
    {
    }

    public class Document
    {
    }

    public interface IVariable
    {
        string Name { get; }
        int DataType { get; }
        bool IsSystem { get; }
    }

    public class Variable : IVariable
    {
        public string Name { get; set; }
        public int DataType { get; set; }
        public bool IsSystem { get; set; }
    }

    public interface IVariableInstance
    {
        string Name { get; }
        string FullName { get; }
        int DataType { get; }
        bool IsSystem { get; }
        int SourceType { get; }
        int UsageType { get; }
    }

    public class VariableInstance : IVariableInstance
    {
        public string Name { get; set; }
        public string FullName { get; set; }
        public int DataType { get; set; }
        public bool IsSystem { get; set; }
        public int SourceType { get; set; }
        public int UsageType { get; set; }
    }

    public interface IVariables
    {
        VariableInstance this[object index] { get; }
    }

    /// <summary>
    /// The indexer takes an int position, 0 first.
    /// </summary>
    public class Variables : IVariables
    {
        private readonly VariableInstance[] m_items;

        public Variables(params VariableInstance[] items)
        {
            m_items = items;
        }

        public VariableInstance this[object index] => m_items[(int)index];
    }
}
