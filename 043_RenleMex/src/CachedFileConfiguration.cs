/*
 * Maps CachedFile with its full path as the primary key, so each path can be stored only once.
 */
namespace RenleMex
{
    using Microsoft.EntityFrameworkCore;
    using Microsoft.EntityFrameworkCore.Metadata.Builders;


    internal sealed class CachedFileConfiguration:
        IEntityTypeConfiguration<CachedFile>
    {
        public void Configure(
            EntityTypeBuilder<CachedFile> builder) =>
            builder.HasKey(f => f.Fullname);
    }
}
