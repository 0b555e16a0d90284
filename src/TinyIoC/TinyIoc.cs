namespace TinyIoC
{
    /// <summary>
    /// What to do when an implementation is registered for a type that already has one.
    /// </summary>
    public enum DuplicateImplementationActions
    {
        /// <summary>
        /// Keeps a single registration, the later one taking its place.
        /// </summary>
        RegisterSingle,

        /// <summary>
        /// Keeps each registration so that all of them can be resolved together.
        /// </summary>
        RegisterMultiple,

        /// <summary>
        /// Do not register the new implementation
        /// </summary>
        Fail
    }

    /// <summary>
    /// What to do when no implementation is registered under the requested name.
    /// </summary>
    public enum NamedResolutionFailureActions
    {
        /// <summary>
        /// Attempts to resolve an unnamed implementation if a named implementation is not registered
        /// </summary>
        AttemptUnnamedResolution,

        /// <summary>
        /// Fails to resolve and returns null
        /// </summary>
        Fail,
    }

    ///  <summary>
    /// What to do when the requested type is not registered
    /// </summary>
    public enum UnregisteredResolutionActions
    {
        /// <summary>
        /// Attempt to resolve the type, even if the type isn't registered
        /// 
        /// Registered types/options will always take precedence
        /// </summary>
        AttemptResolve,

        /// <summary>
        /// Fail resolution if type not explicitly registered
        /// </summary>
        Fail,

        /// <summary>
        /// Treat unregistered types as a special case only if they're generic versions of IEnumerable/IList/ICollection
        /// </summary>
        GenericsOnly
    }
}
