using TALNEVEX;

namespace XMainClient
{
}
