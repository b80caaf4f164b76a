// Stand-in for ToLua#'s Lua-side runtime: the Lua helpers the LuaState runs at creation (class lookup, error closure, paths).
namespace LuaInterface
{
    public partial class LuaState
    {
        const string Prelude = @"
local MARK, LOG = ...
local error, rawget, rawset, type, getmetatable, setmetatable, tostring, pairs = error, rawget, rawset, type, getmetatable, setmetatable, tostring, pairs
local H = {}

-- every C# function is called through this closure: a C# error comes back as (MARK, message) and is raised here
local function chk(a, ...)
  if a == MARK then error((...), 2) end
  return a, ...
end
function H.wrap(f) return function(...) return chk(f(...)) end end

local function lookup(self, cls, k, instance)
  local c = cls
  repeat
    local v = rawget(c, k)
    if v ~= nil then return v end
    local g = rawget(c, '.get')[k]
    if g then return g(self) end
    c = rawget(c, '.base')
  until c == nil
  if type(k) == 'number' then
    c = cls
    repeat
      local gi = rawget(c, '.geti')
      if gi then return gi(self, k) end
      c = rawget(c, '.base')
    until c == nil
  end
  if instance then error(""field or property '"" .. tostring(k) .. ""' does not exist"", 3) end
  return nil
end

local function assign(self, cls, k, v, instance)
  local c = cls
  repeat
    local s = rawget(c, '.set')[k]
    if s then s(self, v) return end
    c = rawget(c, '.base')
  until c == nil
  if type(k) == 'number' then
    c = cls
    repeat
      local si = rawget(c, '.seti')
      if si then si(self, k, v) return end
      c = rawget(c, '.base')
    until c == nil
  end
  if instance or lookup(self, cls, k, false) ~= nil then
    error(""field or property '"" .. tostring(k) .. ""' does not exist or is read-only"", 3)
  end
  rawset(self, k, v)
end

local static = {
  __index = function(t, k) return lookup(t, t, k, false) end,
  __newindex = function(t, k, v) assign(t, t, k, v, false) end,
  __call = function(t, ...)
    local new = t.New
    if new == nil then error('class ' .. tostring(rawget(t, '.name')) .. ' has no constructor', 2) end
    return new(...)
  end,
}

function H.class(cls)
  cls['.get'], cls['.set'] = {}, {}
  cls.__index = function(u, k) return lookup(u, cls, k, true) end
  cls.__newindex = function(u, k, v) assign(u, cls, k, v, true) end
  return setmetatable(cls, static)
end

local meta = { '__eq', '__add', '__sub', '__mul', '__div', '__unm', '__lt', '__le', '__len', '__concat' }
function H.inherit(cls)
  for _, m in pairs(meta) do
    if rawget(cls, m) == nil then
      local c = rawget(cls, '.base')
      while c ~= nil and rawget(c, m) == nil do c = rawget(c, '.base') end
      if c ~= nil then rawset(cls, m, rawget(c, m)) end
    end
  end
end

H.ubox = setmetatable({}, { __mode = 'v' })

function H.traceback(msg)
  if type(msg) ~= 'string' then msg = tostring(msg) end
  return debug.traceback(msg, 2)
end

function H.bindthis(obj, get, set)
  return setmetatable({}, {
    __index = function(_, k) return get(obj, k) end,
    __newindex = function(_, k, v)
      if set == nil then error('indexer is read-only', 2) end
      set(obj, k, v)
    end,
  })
end

function H.unavailable(name)
  return setmetatable({}, { __index = function(_, k)
    return function() error(name .. '.' .. tostring(k) .. ' is not available in this build', 2) end
  end })
end

function H.addpath(p)
  if not string.find(';' .. package.path .. ';', ';' .. p .. ';', 1, true) then
    package.path = p .. ';' .. package.path
  end
end

function H.require(name) return require(name) end

function H.getpath(path)
  local v = _G
  for part in string.gmatch(path, '[^%.]+') do
    if type(v) ~= 'table' and type(v) ~= 'userdata' then return nil end
    v = v[part]
  end
  return v
end

function H.setpath(path, value)
  local parent, key = path:match('^(.*)%.([^%.]+)$')
  if parent then H.getpath(parent)[key] = value else _G[path] = value end
end

function H.get(t, k) return t[k] end
function H.set(t, k, v) t[k] = v end

-- print goes to the game log
function print(...)
  local n, t = select('#', ...), {}
  for i = 1, n do t[i] = tostring((select(i, ...))) end
  LOG(table.concat(t, '\t'))
end

-- scripts written for Lua 5.1/LuaJIT
unpack = unpack or table.unpack
loadstring = loadstring or load
table.getn = table.getn or function(t) return #t end
math.pow = math.pow or function(a, b) return a ^ b end

return H
";
    }
}
