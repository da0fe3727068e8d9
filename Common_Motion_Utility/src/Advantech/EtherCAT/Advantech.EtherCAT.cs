/*
 * Defines eight EtherCAT entry kinds, valued 0 to 7, and an interface giving a name and an entry
 * count.
 */
namespace Advantech.EtherCAT
{
    public enum EntryType
    {
        DO = 0,
        DI = 1,
        AO = 2,
        AI = 3,
        Cnt = 4,
        Input = 5,
        Output = 6,
        Size = 7
    }

    public interface IECATInfo
    {
        string Name { get; }
        EntryCount Count { get; }
    }
}
