/*
 * Message kinds with explicit values that start at 1, so 0 matches no member.
 */
namespace Calmevia.NSIIR.Entity.Enums
{
    public enum EnumTipoMensaje
    {
        Success = 1,
        Danger = 2
    }
}
