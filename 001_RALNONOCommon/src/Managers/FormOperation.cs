/*
 * Defines the four operations a form can be given.
 */
namespace RALNONO.Common.Managers
{
    public enum FormOperation { Display, Minimize, Normal, Close }
}
