/*
 * Describes one damage event: its amount, target, kill and contact flags, and the projectile
 * involved. Source and FrameworkSource are filled lazily from the projectile information on first
 * read, unless they are set explicitly.
 */
namespace Assets.Scripts.System.Models
{
    using Spacecraft;
    using Weapons;

    public class DamageInfo
    {
        private Assets.Scripts.System.Models.Spacecraft.Spacecraft _source;

        /// <summary>
        /// Prefers the projectile's creator spacecraft, then the spacecraft of whatever created the
        /// projectile. It returns null when neither exists or there is no projectile information.
        /// </summary>
        private Spacecraft.Spacecraft GetSourceSpacecraft()
        {
            if (this.ProjectileInformation == null)
                return null;

            if (this.ProjectileInformation.CreatorSpacecraft != null)
                return this.ProjectileInformation.CreatorSpacecraft;

            if (this.ProjectileInformation.CreatedBy != null)
                return this.ProjectileInformation.CreatedBy.Spacecraft;

            return null;
        }

        public DamageInfo()
        {
           
        }

        public float Damage { get; set; }

        public Spacecraft.Spacecraft Target { get; set; }

        public Spacecraft.Spacecraft Source
        {
            // A null lookup result is not cached, so the lookup runs again on each read until it
            // finds a spacecraft. Assigning null restores the lazy lookup.
            get { return this._source ?? (this._source = GetSourceSpacecraft()); }
            set { this._source = value; }
        }

        public ProjectileInformation ProjectileInformation { get; set; }

        private string _frameworkSource;

        public string FrameworkSource
        {
            // Caches the projectile's Creator string the same way; with no projectile information
            // it yields null and tries again on the next read.
            get { return this._frameworkSource ?? (this._frameworkSource =(this.ProjectileInformation == null) ? null : this.ProjectileInformation.Creator); }
            set { this._frameworkSource = value; }
        }

        public bool Killed { get; set; }

        public bool Contact { get; set; }
    }
}
