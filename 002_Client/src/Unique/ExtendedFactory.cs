/*
 * Registers creation delegates keyed by type and builds objects from them, in several variants.
 * FactoryBase keeps a two-way map between each product type and its descriptor type.
 * FactoryBase<,> adds a creator and an optional initializer per product type, and Factory looks
 * these up either by the requested product type or by a descriptor's runtime type, runs the
 * creator, then runs the initializer with the descriptor. SimpleFactory and KeyValueFactory map a
 * type or key straight to a creator, while CachedSimpleFactory and CachedFactory route creation
 * through Pool objects, handing products out with Spawn and taking them back with Recycle.
 * Registration must come before any Create for that type.
 */
using System;
using System.Collections.Generic;

namespace Unique
{
    using Lua;
    using Obfuscators;

    public abstract class FactoryBase
    {
        /// <summary>
        /// Maps descriptor type to product type and is kept in step with _product_desc, which holds
        /// the same pairs the other way round, so each type appears at most once on each side.
        /// </summary>
        public readonly Dictionary<Type, Type> _desc_product = null;
        protected readonly Dictionary<Type, Type> _product_desc = null;

        protected FactoryBase()
        {
            _product_desc = new Dictionary<Type, Type>();
            _desc_product = new Dictionary<Type, Type>();
        }
    }

    public abstract class FactoryBase<Product, ProductDescriptor> : FactoryBase
    {
        public delegate Product FactoryMethodDelegate();

        public delegate void InitialseMethodDelegate(Product rawProduct, ProductDescriptor desc);

        protected readonly Dictionary<Type, FactoryMethodDelegate> _factories = null;
        protected readonly Dictionary<Type, InitialseMethodDelegate> _methods = null;

        protected FactoryBase()
        {
            _methods = new Dictionary<Type, InitialseMethodDelegate>();
            _factories = new Dictionary<Type, FactoryMethodDelegate>();
        }

        public void AddFactoryMethod<SubProductT, SubProductDescriptorT>(FactoryMethodDelegate factory)
            where SubProductT : Product
            where SubProductDescriptorT : ProductDescriptor
        {
            AddFactoryMethod<SubProductT, SubProductDescriptorT>(factory, null);
        }

        public void AddFactoryMethod<SubProductT, SubProductDescriptorT>(FactoryMethodDelegate factory,
                                                                         InitialseMethodDelegate method)
            where SubProductT : Product
            where SubProductDescriptorT : ProductDescriptor
        {
            var subType = typeof(SubProductT);
            var descType = typeof(SubProductDescriptorT);

            // Dictionary.Add throws ArgumentException when either type is already registered, so
            // ReplaceFactoryMethod is the way to change an existing pair. A null initializer is
            // stored and later skipped by Create.
            _product_desc.Add(subType, descType);
            _desc_product.Add(descType, subType);

            _factories.Add(subType, factory);
            _methods.Add(subType, method);
        }


        public virtual void ReplaceFactoryMethod<SubProductT, SubProductDescriptorT>(FactoryMethodDelegate factory)
            where SubProductT : Product
            where SubProductDescriptorT : ProductDescriptor
        {
            ReplaceFactoryMethod<SubProductT, SubProductDescriptorT>(factory, null);
        }

        public virtual void ReplaceFactoryMethod<SubProductT, SubProductDescriptorT>(FactoryMethodDelegate factory,
                                                                                     InitialseMethodDelegate method)
            where SubProductT : Product
            where SubProductDescriptorT : ProductDescriptor
        {
            var type = typeof(SubProductDescriptorT);

            // The pair is found by descriptor type, so an unregistered descriptor throws
            // KeyNotFoundException. The product type removed is whatever was paired with that
            // descriptor, which may differ from SubProductT.
            var product = _desc_product[type];

            _product_desc.Remove(product);
            _factories.Remove(product);
            _methods.Remove(product);
            _desc_product.Remove(type);

            AddFactoryMethod<SubProductT, SubProductDescriptorT>(factory, method);
        }

        protected void _CheckProductType(Type p)
        {
            if (!_product_desc.ContainsKey(p))
            {
                throw new ArgumentException(string.Format(AppLang.ERROR_UNREGISTER_PRODUCT, p.ToString()));
            }
        }

        protected void _CheckDescriptorType(Type d)
        {
            if (!_desc_product.ContainsKey(d))
            {
                throw new ArgumentException(string.Format(AppLang.ERROR_UNREGISTER_DESCRIPTOR, d.ToString()));
            }
        }

        /// <summary>
        /// Passes only when both types are registered and paired with each other: product A
        /// registered with descriptor DA and checked against DB throws, even if DB is registered
        /// elsewhere.
        /// </summary>
        protected void _ChechTypeMatch(Type p, Type d)
        {
            _CheckProductType(p);
            _CheckDescriptorType(d);

            if (_product_desc[p] != d)
            {
                throw new ArgumentException(string.Format(AppLang.ERROR_DESCRIPTOR_NO_MATCH, d.ToString(), p.ToString()));
            }
        }

        protected void _ChechFactoryMatch(Type subType, Type rawProduct)
        {
            // Uses exact type equality, so a subclass of the expected type also fails.
            if (subType != rawProduct)
            {
                throw new ArgumentException(string.Format(AppLang.ERROR_BIND_WRONG_FACTORY, rawProduct.ToString(),
                                                          subType.ToString()));
            }
        }

        protected void _ChechFactoryMatch<SubProductT>(Type rawProduct)
        {
            _ChechFactoryMatch(typeof(SubProductT), rawProduct);
        }
    }


    [ObfuscatorIgnore]
    public class Factory<Product, ProductDescriptor> : FactoryBase<Product, ProductDescriptor> where Product : class
    {
        public SubProductT Create<SubProductT, SubProductDescriptorT>(SubProductDescriptorT desc)
            where SubProductT : class, Product
            where SubProductDescriptorT : ProductDescriptor
        {
            // The lookup is by SubProductT alone; the descriptor's type is not checked against the
            // registered pair.
            var subType = typeof(SubProductT);

            var rawProduct = _factories[subType]();
            // as yields null when the creator returns something that is not a SubProductT, and
            // that null is then passed to the initializer and returned.
            var product = rawProduct as SubProductT;

            var method = _methods[subType];
            if (method != null)
            {
                method(product, desc);
            }

            return product;
        }

        /// <summary>
        /// Creates the product registered for the descriptor's own type.
        /// </summary>
        public Product Create(ProductDescriptor desc)
        {
            // Uses the descriptor's exact runtime type, so a subclass of a registered descriptor
            // type is not found and throws KeyNotFoundException; a null desc throws
            // NullReferenceException.
            var subType = _desc_product[desc.GetType()];
            var product = _factories[subType]();

            var method = _methods[subType];
            if (method != null)
            {
                method(product, desc);
            }

            return product;
        }
    }


    [ObfuscatorIgnore]
    public class SimpleFactory<Product>
    {
        protected Dictionary<Type, Func<Product>> _factoryMethods = null;

        public SimpleFactory()
        {
            _factoryMethods = new Dictionary<Type, Func<Product>>();
        }

        public void AddCreator<T>(Func<Product> creator) where T : Product
        {
            // A null creator is ignored without registering T, so a later Create<T> throws
            // KeyNotFoundException; a second creator for the same T throws ArgumentException.
            if (creator == null)
            {
                return;
            }
            _factoryMethods.Add(typeof(T), creator);
        }

        public T Create<T>() where T : class, Product
        {
            var rawProduct = _factoryMethods[typeof(T)]();
            var product = rawProduct as T;

            return product;
        }
    }


    /// <summary>
    /// Works like SimpleFactory, but each registered type gets its own Pool, and objects are handed
    /// out by Spawn and handed back by Recycle.
    /// </summary>
    public class CachedSimpleFactory<Product> where Product : class, IPoolItem
    {
        protected Dictionary<Type, Pool<Product>> _pools = null;

        public CachedSimpleFactory()
        {
            _pools = new Dictionary<Type, Pool<Product>>();
        }

        public void AddCreator<T>(Func<Product> creator) where T : Product
        {
            if (creator == null)
            {
                return;
            }
            _pools.Add(typeof(T), new Pool<Product>(creator, 8, false));
        }

        public T Create<T>() where T : class, Product
        {
            var rawProduct = _pools[typeof(T)].Spawn();
            var product = rawProduct as T;

            return product;
        }

        public void Recycle(Product item)
        {
            // The pool is chosen by the item's runtime type, so the item must be exactly a type
            // registered with AddCreator, otherwise KeyNotFoundException is thrown.
            _pools[item.GetType()].Recycle(item);
        }

        public Pool<Product> GetPool(Type type)
        {
            return _pools[type];
        }
    }

    [ObfuscatorIgnore]
    public class KeyValueFactory<TypeT, Product>
    {
        protected Dictionary<TypeT, Func<Product>> _factoryMethods = null;

        public KeyValueFactory()
        {
            _factoryMethods = new Dictionary<TypeT, Func<Product>>();
        }

        /// <summary>
        /// T is only a compile-time constraint. The creator is keyed by the type value alone, and a
        /// duplicate key throws ArgumentException.
        /// </summary>
        public void AddCreator<T>(TypeT type, Func<Product> creator) where T : Product
        {
            if (creator == null)
            {
                return;
            }
            _factoryMethods.Add(type, creator);
        }

        public Product Create(TypeT type)
        {
            return _factoryMethods[type]();
        }
    }


    [ObfuscatorIgnore]
    public class CachedFactory<Product, ProductDescriptor> : FactoryBase where Product : class, IPoolItem
    {
        /// <summary>
        /// Holds one pool per descriptor type, paired with an initializer that runs on every Spawn
        /// for whatever object the pool returns.
        /// </summary>
        protected class CachedFactoryPool
        {
            private readonly Action<Product, ProductDescriptor> _initializer;
            private readonly Pool<Product> _pool;

            public CachedFactoryPool(Func<Product> creator, Action<Product, ProductDescriptor> initializer)
            {
                _pool = new Pool<Product>(creator, 0, true);
                _initializer = initializer;
            }

            public Product Spawn(ProductDescriptor desc)
            {
                var ret = _pool.Spawn();

                if (_initializer != null)
                {
                    _initializer(ret, desc);
                }

                return ret;
            }

            public void Recycle(Product item)
            {
                _pool.Recycle(item);
            }

            public void Clear()
            {
                _pool.Clear();
            }

            public int Count
            {
                get { return _pool.Count; }
            }

            public int SpawnCount
            {
                get { return _pool.SpawnCount; }
            }
        }

        /// <summary>
        /// Keyed by descriptor type, unlike the product-type keys in FactoryBase&lt;,&gt;; Create
        /// and Recycle both look pools up this way.
        /// </summary>
        protected Dictionary<Type, CachedFactoryPool> _pools = null;

        public CachedFactory()
        {
            _pools = new Dictionary<Type, CachedFactoryPool>();
        }

        public void AddFactoryMethod<SubProduct, SubProductDescriptor>(Func<Product> creator,
                                                                       Action<Product, ProductDescriptor> initializer)
            where SubProduct : Product
            where SubProductDescriptor : ProductDescriptor
        {
            var subType = typeof(SubProduct);
            var descType = typeof(SubProductDescriptor);

            _product_desc.Add(subType, descType);
            _desc_product.Add(descType, subType);

            // The indexer overwrites any existing pool for this descriptor, whereas the two Add
            // calls above throw on a duplicate pair before this line is reached.
            _pools[typeof(SubProductDescriptor)] = new CachedFactoryPool(creator, initializer);
        }

        public void ReplaceFactoryMethod<SubProduct, SubProductDescriptor>(Func<Product> creator,
                                                                           Action<Product, ProductDescriptor>
                                                                               initializer)
            where SubProduct : Product
            where SubProductDescriptor : ProductDescriptor
        {
            var type = typeof(SubProductDescriptor);

            var product = _desc_product[type];

            _product_desc.Remove(product);
            _desc_product.Remove(type);


            // A null creator for a registered descriptor unregisters it: the type maps have
            // already been cleared above, and here the pool is emptied and dropped. Otherwise the
            // pair is registered again with a fresh pool.
            if (_pools.ContainsKey(typeof(SubProductDescriptor)) && creator == null)
            {
                _pools[typeof(SubProductDescriptor)].Clear();
                _pools.Remove(typeof(SubProductDescriptor));
            }
            else
            {
                AddFactoryMethod<SubProduct, SubProductDescriptor>(creator, initializer);
            }
        }

        public Product Create(ProductDescriptor desc)
        {
            var type = desc.GetType();

            // Unlike Factory.Create, an unregistered descriptor type gives null instead of an
            // exception.
            if (_pools.ContainsKey(type))
            {
                return _pools[type].Spawn(desc);
            }

            return null;
        }

        public T Create<T>(ProductDescriptor desc)
            where T : class, Product
        {
            var type = desc.GetType();

            if (_pools.ContainsKey(type))
            {
                return _pools[type].Spawn(desc) as T;
            }

            return null;
        }

        public void Recycle(Type subProductDescriptorType, Product item)
        {
            // Null items and unknown descriptor types are ignored silently. The item must be
            // returned under the descriptor type it was created with, since the pool is not found
            // from the item itself.
            if (item != null && _pools.ContainsKey(subProductDescriptorType))
            {
                _pools[subProductDescriptorType].Recycle(item);
            }
        }

        public void Recycle<SubProductDescriptor>(Product item)
        {
            var type = typeof(SubProductDescriptor);
            Recycle(type, item);
        }

        public void ClearPoolItems()
        {
            // Empties every pool but keeps all registrations, so Create still works afterwards.
            var enu = _pools.GetEnumerator();
            while (enu.MoveNext())
            {
                enu.Current.Value.Clear();
            }
        }
    }
}
