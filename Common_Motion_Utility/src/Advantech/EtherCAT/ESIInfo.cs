namespace Advantech.EtherCAT
{
}
