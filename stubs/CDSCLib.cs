// Stand-in for the CDSCLib case-data type library: a source's commands, their data bindings and
// the bound columns. Each class holds what its maker gives it; indexers take an int position.
namespace CDSCLib
{
    public enum DataTypeConstants
    {
    }

    public interface IColumn
    {
        DataTypeConstants Type { get; }
    }

    public class Column : IColumn
    {
        public DataTypeConstants Type { get; set; }
    }

    public interface IDataBinding
    {
        string Name { get; }
        Column Column { get; }
    }

    public class DataBinding : IDataBinding
    {
        public string Name { get; set; }
        public Column Column { get; set; }
    }

    public interface IDataBindings
    {
        int Count { get; }
        DataBinding this[object index] { get; }
    }

    public class DataBindings : IDataBindings
    {
        private readonly DataBinding[] m_items;

        public DataBindings(params DataBinding[] items)
        {
            m_items = items;
        }

        public int Count => m_items.Length;
        public DataBinding this[object index] => m_items[(int)index];
    }

    public interface ICommand
    {
        DataBindings DataBindings { get; }
    }

    public class Command : ICommand
    {
        public DataBindings DataBindings { get; set; }
    }

    public interface ICommands
    {
        int Count { get; }
        Command this[object index] { get; }
    }

    public class Commands : ICommands
    {
        private readonly Command[] m_items;

        public Commands(params Command[] items)
        {
            m_items = items;
        }

        public int Count => m_items.Length;
        public Command this[object index] => m_items[(int)index];
    }

    public interface ISource
    {
        Commands Commands { get; }
    }

    public class Source : ISource
    {
        public Commands Commands { get; set; }
    }
}
