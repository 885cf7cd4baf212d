// The store is addressed as IntLayer from every InterLayer namespace, as the rest of the suite
// does through "using InterLayer.InterLayer;".
global using InterLayer.InterLayer;
