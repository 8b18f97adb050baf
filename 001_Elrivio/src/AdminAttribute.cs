using System;

namespace Elrivio
{
    /// <summary>
    /// Classe pour masquer un objet à des utilisateurs non-administrateurs.
    /// </summary>
    public class AdminAttribute : Attribute, Common.IHide
    {
        public bool Hide { get { return User.IsAdministrator == false; } }
        public override object TypeId { get { return "AdminAttributeId"; } }
    }
}
