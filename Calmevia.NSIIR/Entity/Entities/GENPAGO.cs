/*
 * Maps SIREC.GENPAGO, one payment row with its regional, date and value. The key spans four string
 * columns.
 */
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace Calmevia.NSIIR.Entity.Entities
{
    [Table("SIREC.GENPAGO")]
    public class GENPAGO
    {
        /// <summary>
        /// The Column Order values fix the composite key order, and it is the order key values must
        /// be given in, as Repository.Registrada does.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [StringLength(30)]
        public string NUMPAG { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(15)]
        public string NIT { get; set; }

        [Key]
        [Column(Order = 2)]
        [StringLength(6)]
        public string PERINIPAG { get; set; }

        [Key]
        [Column(Order = 3)]
        [StringLength(5)]
        public string CONPAG { get; set; }

        [StringLength(2)]
        public string CODREG { get; set; }

        public DateTime FECPAG { get; set; }

        public decimal VALPAG { get; set; }
    }
}
