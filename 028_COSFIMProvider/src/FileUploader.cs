namespace COSFIM.Provider
{
}
