/*
 * Declares an empty class, so it carries no data.
 */
namespace CFDLib.Entities.CCE11
{
    public class ComercioExterior
    {
    }
}
