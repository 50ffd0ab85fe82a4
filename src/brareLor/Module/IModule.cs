/*
 * Defines the contract for modules that expose a Context, which callers can both read and replace.
 */
namespace brareLor.Module {
    
    
    public interface IModule {
        
        Context Context {
            get;
            set;
        }
    }
}
