namespace Balloon
{
}
