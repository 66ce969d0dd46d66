namespace SymeVo
{
    /// <summary>
    /// Something that counts who holds it (RefSet adds and releases the references).
    /// </summary>
    public interface IReferenceObject
    {
        void Increase();
        void Decrease();
    }
}
