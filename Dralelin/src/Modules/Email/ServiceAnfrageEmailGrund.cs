/*
 * Two service-request email reasons, Intern and Extern; each code equals its member name.
 */
using Briraria;

namespace Dralelin.Modules.Email
{
    public enum ServiceAnfrageEmailGrund
    {
        [EnumCodeLongText("ServiceAnfrageIntern", "Intern")]
        ServiceAnfrageIntern,
        [EnumCodeLongText("ServiceAnfrageExtern", "Extern")]
        ServiceAnfrageExtern
    }
}
