// Replacement for FourTwenty.Core.Data, written for this build: entity base, data-context contracts,
// specifications and an EF Core repository/data service, as the app's data layer uses them.
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Linq.Expressions;
using System.Threading;
using System.Threading.Tasks;
using FourTwenty.Core.Data.Extensions;
using FourTwenty.Core.Data.Interfaces;
using FourTwenty.Core.Data.Models;
using Microsoft.EntityFrameworkCore;
using Microsoft.EntityFrameworkCore.Infrastructure;
using Microsoft.EntityFrameworkCore.Migrations;

namespace FourTwenty.Core.Data.Models
{
    public interface IBaseEntity<TKey> { TKey Id { get; set; } }

    public abstract class BaseEntity<TKey> : IBaseEntity<TKey>
    {
        [Key] public virtual TKey Id { get; set; }
    }
}

namespace FourTwenty.Core.Data.Interfaces
{
    public interface IDataContext : IDisposable, IAsyncDisposable
    {
        Task<int> CommitAsync(CancellationToken cancellationToken = default);
    }

    public interface IEfDataContext
    {
        DatabaseFacade Database { get; }
        DbSet<TEntity> Set<TEntity>() where TEntity : class;
    }

    public interface ISqlProvider<TConnection>
    {
        TConnection GetConnection(bool forceNewConnection = false);
    }

    public interface ISpecification<T>
    {
        Expression<Func<T, bool>> ToExpression();
        bool IsSatisfiedBy(T entity);
        IReadOnlyList<Expression<Func<T, object>>> Includes { get; }
        Expression<Func<T, object>> OrderBy { get; }
        Expression<Func<T, object>> OrderByDescending { get; }
        int Skip { get; }
        int Take { get; }
        bool IsPagingEnabled { get; }
    }

    public interface IAsyncRepository<TEntity, TKey> where TEntity : class, IBaseEntity<TKey>
    {
        Task<TEntity> GetByIdAsync(TKey id, CancellationToken ct = default);
        Task<List<TEntity>> ListAllAsync(CancellationToken ct = default);
        Task<List<TEntity>> ListAsync(ISpecification<TEntity> spec, CancellationToken ct = default);
        Task<TEntity> FirstOrDefaultAsync(ISpecification<TEntity> spec, CancellationToken ct = default);
        Task<int> CountAsync(ISpecification<TEntity> spec = null, CancellationToken ct = default);
        Task<TEntity> AddAsync(TEntity entity, CancellationToken ct = default);
        Task UpdateAsync(TEntity entity, CancellationToken ct = default);
        Task DeleteAsync(TEntity entity, CancellationToken ct = default);
    }
}

namespace FourTwenty.Core.Data.Specifications
{
    public abstract class BaseSpecification<T> : ISpecification<T>
    {
        private sealed class AllSpecification : BaseSpecification<T>
        {
            public override Expression<Func<T, bool>> ToExpression() => _ => true;
        }

        private readonly List<Expression<Func<T, object>>> _includes = new List<Expression<Func<T, object>>>();
        private Func<T, bool> _compiled;

        public static BaseSpecification<T> All => new AllSpecification();

        public abstract Expression<Func<T, bool>> ToExpression();
        public bool IsSatisfiedBy(T entity) => (_compiled ??= ToExpression().Compile())(entity);
        public IReadOnlyList<Expression<Func<T, object>>> Includes => _includes;
        public Expression<Func<T, object>> OrderBy { get; private set; }
        public Expression<Func<T, object>> OrderByDescending { get; private set; }
        public int Skip { get; private set; }
        public int Take { get; private set; }
        public bool IsPagingEnabled { get; private set; }

        protected void AddInclude(Expression<Func<T, object>> include) => _includes.Add(include);
        protected void ApplyOrderBy(Expression<Func<T, object>> order) { OrderBy = order; OrderByDescending = null; }
        protected void ApplyOrderByDescending(Expression<Func<T, object>> order) { OrderByDescending = order; OrderBy = null; }
        protected void ApplyPaging(int skip, int take) { Skip = skip; Take = take; IsPagingEnabled = true; }
    }
}

namespace FourTwenty.Core.Data.Extensions
{
    public static class DataExtensions
    {
        public static bool AllMigrationsApplied(this DbContext context)
        {
            var applied = context.GetService<IHistoryRepository>().GetAppliedMigrations().Select(m => m.MigrationId);
            var all = context.GetService<IMigrationsAssembly>().Migrations.Select(m => m.Key);
            return !all.Except(applied).Any();
        }

        public static IQueryable<T> ApplySpecification<T>(this IQueryable<T> query, ISpecification<T> spec) where T : class
        {
            if (spec == null) return query;
            query = spec.Includes.Aggregate(query, (q, inc) => q.Include(inc)).Where(spec.ToExpression());
            if (spec.OrderBy != null) query = query.OrderBy(spec.OrderBy);
            else if (spec.OrderByDescending != null) query = query.OrderByDescending(spec.OrderByDescending);
            if (spec.IsPagingEnabled) query = query.Skip(spec.Skip).Take(spec.Take);
            return query;
        }
    }
}

namespace FourTwenty.Core.Data.Repositories
{
    public abstract class EfDbContext : DbContext, IDataContext, IEfDataContext
    {
        protected EfDbContext() { }
        protected EfDbContext(DbContextOptions options) : base(options) { }

        public Task<int> CommitAsync(CancellationToken cancellationToken = default) => SaveChangesAsync(cancellationToken);
    }

    public class EfRepository<TEntity, TKey> : IAsyncRepository<TEntity, TKey> where TEntity : class, IBaseEntity<TKey>
    {
        protected readonly DbContext Context;
        public EfRepository(DbContext context) { Context = context; }
        protected DbSet<TEntity> Set => Context.Set<TEntity>();

        public virtual async Task<TEntity> GetByIdAsync(TKey id, CancellationToken ct = default) => await Set.FindAsync(new object[] { id }, ct);
        public virtual Task<List<TEntity>> ListAllAsync(CancellationToken ct = default) => Set.ToListAsync(ct);
        public virtual Task<List<TEntity>> ListAsync(ISpecification<TEntity> spec, CancellationToken ct = default) => Set.ApplySpecification(spec).ToListAsync(ct);
        public virtual Task<TEntity> FirstOrDefaultAsync(ISpecification<TEntity> spec, CancellationToken ct = default) => Set.ApplySpecification(spec).FirstOrDefaultAsync(ct);
        public virtual Task<int> CountAsync(ISpecification<TEntity> spec = null, CancellationToken ct = default) => Set.ApplySpecification(spec).CountAsync(ct);

        public virtual async Task<TEntity> AddAsync(TEntity entity, CancellationToken ct = default)
        {
            await Set.AddAsync(entity, ct);
            await Context.SaveChangesAsync(ct);
            return entity;
        }

        public virtual async Task UpdateAsync(TEntity entity, CancellationToken ct = default)
        {
            Set.Update(entity);
            await Context.SaveChangesAsync(ct);
        }

        public virtual async Task DeleteAsync(TEntity entity, CancellationToken ct = default)
        {
            Set.Remove(entity);
            await Context.SaveChangesAsync(ct);
        }
    }
}

namespace FourTwenty.Core.Data.Services
{
    public class DataService<TEntity, TKey> where TEntity : class, IBaseEntity<TKey>
    {
        protected readonly IAsyncRepository<TEntity, TKey> Repository;
        public DataService(IAsyncRepository<TEntity, TKey> repository) { Repository = repository; }

        public Task<TEntity> GetAsync(TKey id) => Repository.GetByIdAsync(id);
        public Task<List<TEntity>> GetListAsync(ISpecification<TEntity> spec = null) => spec == null ? Repository.ListAllAsync() : Repository.ListAsync(spec);
        public Task<int> CountAsync(ISpecification<TEntity> spec = null) => Repository.CountAsync(spec);
        public Task<TEntity> AddAsync(TEntity entity) => Repository.AddAsync(entity);
        public Task UpdateAsync(TEntity entity) => Repository.UpdateAsync(entity);
        public Task DeleteAsync(TEntity entity) => Repository.DeleteAsync(entity);
    }
}
