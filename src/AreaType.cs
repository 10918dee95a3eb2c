// The region an area belongs to; it picks the folder of the region's config tables.
public enum AreaType
{
    NONE = 0,
    ASIA = 1,
    USA = 2,
    EUROPE = 3,
}
