/*
 * One incident case with up to four complaint reasons, a checker's remark, and hidden signature
 * and photo data kept as strings. ToString joins the reasons that are set.
 */
using System.ComponentModel.DataAnnotations;
using System.Text;
using Briraria.Domain.Annotations;

namespace Dralelin.Modules.VertriebsSystem.EBE
{
    public sealed class EbeVorfallVorgang
    {
        [Display(Name = "ID")]
        public int Id { get; set; }

        [Display(Name = "Mandant ID")]
        public int MandantId { get; set; }

        /// <summary>
        /// Only the first reason is marked LocalizedRequired. Reasons two to four are optional and
        /// may be left null independently of one another.
        /// </summary>
        [Display(Name = "Beanstandungsgrund 1")]
        [LocalizedRequired]
        public BeanstandungsGrund BeanstandungsGrund1 { get; set; }

        [Display(Name = "Beanstandungsgrund 2")]
        public BeanstandungsGrund BeanstandungsGrund2 { get; set; }

        [Display(Name = "Beanstandungsgrund 3")]
        public BeanstandungsGrund BeanstandungsGrund3 { get; set; }

        [Display(Name = "Beanstandungsgrund 4")]
        public BeanstandungsGrund BeanstandungsGrund4 { get; set; }

        [Display(Name = "Bemerkung")]
        public string BemerkungPruefer { get; set; }

        /// <summary>
        /// AutoGenerateField = false keeps the signature and photo strings out of generated UI
        /// fields.
        /// </summary>
        [Display(AutoGenerateField = false)]
        public string UnterschriftData { get; set; }

        [Display(AutoGenerateField = false)]
        public string FotosData { get; set; }

        /// <summary>
        /// Each reason is appended via its own ToString. Reasons 1 to 3 each get ", " after them,
        /// and reason 4 gets none. For example, reasons 1 and 3 set give "A, C, ", and all four set
        /// give "A, B, C, D". With no reasons set, the result is an empty string.
        /// </summary>
        public override string ToString()
        {
            var grundBuilder = new StringBuilder();
            if (BeanstandungsGrund1 != null)
            {
                grundBuilder.Append(BeanstandungsGrund1);
                grundBuilder.Append(", ");
            }

            if (BeanstandungsGrund2 != null)
            {
                grundBuilder.Append(BeanstandungsGrund2);
                grundBuilder.Append(", ");
            }

            if (BeanstandungsGrund3 != null)
            {
                grundBuilder.Append(BeanstandungsGrund3);
                grundBuilder.Append(", ");
            }

            if (BeanstandungsGrund4 != null)
                grundBuilder.Append(BeanstandungsGrund4);

            return $"{grundBuilder}";
        }
    }
}
