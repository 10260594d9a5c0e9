    /*
     * Entity Framework model for a translation text, keyed by nullable idIdioma, idDocumento and
     * idTipoContacto, with creation and modification audit fields.
     */
    using System;
    using System.ComponentModel.DataAnnotations;
    using System.ComponentModel.DataAnnotations.Schema;


    namespace CALMEVIA.Parametricas.Entity
    {
        public class IdiomaParametricas
        {
            /// <summary>
            /// Under Entity Framework's default convention this integer key is generated by the
            /// database, unlike Idioma's caller-supplied key.
            /// </summary>
            [Key]
            public int idIdiomaParametricas { get; set; }
            public Nullable<int> idIdioma { get; set; }
            
            [StringLength(256)]
            public string traduccion { get; set; }
            
            public Nullable<int> idDocumento { get; set; }
            
            public Nullable<int> idTipoContacto { get; set; }
           
            [StringLength(256)]
            [Required]
            public string usuarioCrea { get; set; }
            public DateTime fechaCrea { get; set; }
            [StringLength(256)]
            public string usuarioModifica { get; set; }
            public Nullable<DateTime> fechaModifica { get; set; }
        }
    }
