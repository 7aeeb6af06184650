namespace UnityConfiguration.Infrastructure
{
    /// <summary>
    /// Base class for markup objects that resolve type names with a <see cref="UnityTypeResolver"/>.
    /// </summary>
    public abstract class TypeResolvingObject : IResolvesTypes
    {
        private UnityTypeResolver _TypeResolver;

        /// <summary>
        /// See <see cref="IResolvesTypes.TypeResolver"/>
        /// </summary>
        public UnityTypeResolver TypeResolver
        {
            get { return _TypeResolver; }
            set { _TypeResolver = value; }
        }
    }
}
