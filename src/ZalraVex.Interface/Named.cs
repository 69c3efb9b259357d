namespace ZalraVex.Interface
{
    /// <summary>
    ///     Generic type to serialize a list of T where a name is desired as well.  This allows both
    ///     identifying from a dropdown selection as well as type checking that a retrieved value is
    ///     of the expected type
    /// </summary>
    public class Named<T>
    {
        /// <summary>
        ///     The name of the content, this is helpful for displaying in views also helps the system
        ///     verify that it loaded the right type out of a .cip or settings file.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        ///     Actual content of the type desired
        /// </summary>
        public T Content { get; set; }

        /// <summary>
        /// Names must be equal with ordinal comparison; Content is compared with its own Equals, and
        /// two null Contents are equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            var other = obj as Named<T>;
            return other != null && (Name == other.Name && Equals(Content, other.Content));
        }
    }
}
